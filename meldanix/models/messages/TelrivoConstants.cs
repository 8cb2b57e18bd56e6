using System;
using System.IO;
using meldanix.helpers.externalinterfaces;
using meldanix.models.properties;
using Microsoft.Win32;

namespace meldanix.models.messages
{
	/// <summary>
	/// Where the downloaded content lives: the profile folder (the profilePath value under
	/// HKLM\SOFTWARE\PelviMex\PelviMex for Windows, a relative one under the data folder; the data
	/// folder itself when there is none), holding one folder per kind of manifest (critical,
	/// offer...) with its cache_N.xml files. The data folder is MELDANIX_DATA_DIR, else "Meldanix"
	/// under the user's application-data folder. No warranty service is reachable, so the warranty
	/// address is empty.
	/// </summary>
	public class TelrivoConstants : TelrivoConstantsInterface
	{
		private const string PRODUCT_KEY = @"SOFTWARE\PelviMex\PelviMex for Windows";
		private static readonly Setting USER_ID = new Setting( "TELRIVO_USER_ID" );

		public string ProfileDirectory
		{
			get
			{
				string folder = Environment.GetEnvironmentVariable( "MELDANIX_DATA_DIR" );
				if ( string.IsNullOrEmpty( folder ) )
				{
					folder = Path.Combine( Environment.GetFolderPath( Environment.SpecialFolder.ApplicationData ), "Meldanix" );
				}
				using ( RegistryKey key = Registry.LocalMachine.OpenSubKey( PRODUCT_KEY ) )
				{
					string profile = key == null ? null : key.GetValue( "profilePath" ) as string;
					if ( !string.IsNullOrEmpty( profile ) )
					{
						folder = Path.Combine( folder, profile.Replace( '\\', Path.DirectorySeparatorChar ) );
					}
				}
				return folder.TrimEnd( Path.DirectorySeparatorChar ) + Path.DirectorySeparatorChar;
			}
		}

		public string AjaxCacheDirectory
		{
			get { return ProfileDirectory + "AjaxCache" + Path.DirectorySeparatorChar; }
		}

		public string WarrantyURL
		{
			get { return ""; }
		}

		/// <summary>
		/// The machine's own id, made the first time it is asked for and kept in the registry.
		/// </summary>
		public string UserID
		{
			get
			{
				if ( string.IsNullOrEmpty( USER_ID.StringValue ) )
				{
					USER_ID.StringValue = Guid.NewGuid().ToString( "D" );
				}
				return USER_ID.StringValue;
			}
		}
	}
}
