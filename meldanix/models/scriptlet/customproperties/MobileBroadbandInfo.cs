/*
 * Reports whether a mobile broadband connection application is installed and reads its WWAN
 * presence and activation flags from the registry. Registry flags are read only after the helper
 * executable in the application directory has finished once in the background. Until then every
 * query starts it again and sees 0, and onReload fires when it finishes so callers can query
 * again.
 */
using System;

using PelviMex.Util;

using meldanix.helpers.externalinterfaces;

namespace meldanix.models.scriptlet.customproperties
{
	internal class MobileBroadbandInfo
	{
		static private MeldanixLog LOG = MeldanixLog.GetLogger( typeof( MobileBroadbandInfo ) );
		static private bool alreadyRanExecutable = false;

		/// <summary>
		/// True when either registry view holds a non-empty Path; bool.ToString yields "True" or
		/// "False", capitalised unlike IsWWANActivated's results.
		/// </summary>
		public static string MobileBroadbandConnectInstalled( ExecuteOperationDelegate onReload )
		{
			return ( !String.IsNullOrEmpty( GetEvritraAppDir() ) ).ToString();
		}

		public static string IsWWANPresent( ExecuteOperationDelegate onReload )
		{
			return ( 0x1000 == GetRegistryValue( GetMBCRegPath(), "IsWanPresent", onReload ) ).ToString();
		}

		public static string IsWWANActivated( ExecuteOperationDelegate onReload )
		{
			// 0x1000 maps to "true", 0x100 to "false", and anything else, including the 0 returned
			// before the executable has run, to "unknown".
			int activationKey = GetRegistryValue( GetMBCRegPath() + @"\Options", "Activation", onReload );
			if( activationKey == 0x1000 ) return "true";
			if( activationKey == 0x100 ) return "false";
			return "unknown";
		}

		/// <summary>
		/// Returns 0 while the executable has not run or when the subkey is absent; a missing value
		/// also reads as 0 through GetValue's default.
		/// </summary>
		private static int GetRegistryValue(string key, string value, ExecuteOperationDelegate onReload)
		{
			if( alreadyRanExecutable )
			{
				var registry = Microsoft.Win32.Registry.LocalMachine.OpenSubKey( key );
				if( null != registry )
				{
					var returnValue = (int)registry.GetValue( value, 0 );
					registry.Close();
					return returnValue;
				}
			}
			else
			{
				RunDetwanHW( onReload );
			}
			return 0;
		}

		/// <summary>
		/// A trailing backslash is added only if absent before the executable name; with no
		/// application directory nothing runs and onReload never fires.
		/// </summary>
		static private void RunDetwanHW( ExecuteOperationDelegate onReload )
		{
			var exe = GetEvritraAppDir();
			if (!String.IsNullOrEmpty( exe ) )
			{
				if( !exe.EndsWith( "\\" ) )
				{
					exe += @"\";
				}
				exe += @"DetwanHw.exe";
				BackgroundExecutor.GetExecutionResult( exe, "", System.Diagnostics.ProcessPriorityClass.BelowNormal,
					() =>
					{
						alreadyRanExecutable = true;
						if( null != onReload )
						{
							onReload();
						}
					} );
			}
		}

		private static string GetEvritraAppDir()
		{
			var evritraRoot = (string)Microsoft.Win32.Registry.GetValue( @"HKEY_LOCAL_MACHINE\SOFTWARE\Evritra\MobileBroadbandConnect", "Path", "" );
			if( String.IsNullOrEmpty( evritraRoot ) )
			{
				evritraRoot = (string)Microsoft.Win32.Registry.GetValue( @"HKEY_LOCAL_MACHINE\SOFTWARE\Wow6432Node\Evritra\MobileBroadbandConnect", "Path", "" );
			}

			return evritraRoot;
		}

		/// <summary>
		/// Returns a subkey path relative to LocalMachine, choosing Wow6432Node only when the
		/// native view has no Path but that view does; otherwise the native path is returned even
		/// if neither exists.
		/// </summary>
		private static string GetMBCRegPath()
		{
			var evritraRoot = (string)Microsoft.Win32.Registry.GetValue( @"HKEY_LOCAL_MACHINE\SOFTWARE\Evritra\MobileBroadbandConnect", "Path", "" );
			if( String.IsNullOrEmpty( evritraRoot ) )
			{
				evritraRoot = (string)Microsoft.Win32.Registry.GetValue( @"HKEY_LOCAL_MACHINE\SOFTWARE\Wow6432Node\Evritra\MobileBroadbandConnect", "Path", "" );
				if( !String.IsNullOrEmpty( evritraRoot ) )
				{
					return @"SOFTWARE\Wow6432Node\Evritra\MobileBroadbandConnect";
				}
			}

			return @"SOFTWARE\Evritra\MobileBroadbandConnect";
		}
	}
}
