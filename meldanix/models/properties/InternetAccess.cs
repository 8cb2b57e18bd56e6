using System.Collections.Generic;
using meldanix.helpers.externalinterfaces;
using Microsoft.Win32;

namespace meldanix.models.properties
{
	/// <summary>
	/// The user's choice to let the program use the internet (downloaded content, warranty
	/// look-ups, reports). It is the setting ALLOW_INTERNET_ACCESS: off until chosen, stored in the
	/// registry when chosen. The observers hear of each change.
	/// </summary>
	public static class InternetAccess
	{
		private static readonly Setting ALLOW_INTERNET_ACCESS = new Setting( "ALLOW_INTERNET_ACCESS" );
		private static readonly List<ExecuteOperationDelegate> observers_ = new List<ExecuteOperationDelegate>();

		public static bool IsAllowed
		{
			get { return ALLOW_INTERNET_ACCESS.BoolValue; }
			set
			{
				bool changed = value != IsAllowed;
				ALLOW_INTERNET_ACCESS.BoolValue = value;
				if ( changed )
				{
					List<ExecuteOperationDelegate> observers;
					lock ( observers_ )
					{
						observers = new List<ExecuteOperationDelegate>( observers_ );
					}
					foreach ( ExecuteOperationDelegate onChange in observers )
					{
						onChange();
					}
				}
			}
		}

		/// <summary>
		/// Whether the user has made the choice (it is in the registry).
		/// </summary>
		public static bool HasBeenChosen
		{
			get
			{
				using ( RegistryKey key = Registry.LocalMachine.OpenSubKey( Setting.REGISTRY_KEY ) )
				{
					return key != null && key.GetValue( ALLOW_INTERNET_ACCESS.Name ) != null;
				}
			}
		}

		public static void RegisterIsAllowedObserver( ExecuteOperationDelegate onChange )
		{
			lock ( observers_ )
			{
				observers_.Add( onChange );
			}
		}
	}
}
