/*
 * Supplies system drive details as a JavaScript object literal cached in memory. The first call
 * creates a repeating timer whose interval comes from a localized setting in seconds. Each tick
 * clears the cache and calls, once, every callback registered since the previous tick, so callers
 * re-read fresh values.
 */
using System;
using System.IO;
using System.Text;
using System.Timers;
using System.Collections.Generic;

using PelviMex.Common;
using PelviMex.DataStore;

using meldanix.helpers.externalinterfaces;
using meldanix.models.scriptlet.external;

namespace meldanix.models.scriptlet.customproperties
{
	internal class PartitionInfo
	{
		static private MeldanixLog LOG = MeldanixLog.GetLogger( typeof( PartitionInfo ) );

		static private Timer rerunTimer_ = null;
		static private List< ExecuteOperationDelegate > observers_ = new List<ExecuteOperationDelegate>();

		static private Object mutex_ = new System.Object();
		static private string systemDriveInfoCache_ = null;


		/// <summary>
		/// The cache is filled under the lock, and every call registers onReload for the next timer
		/// tick.
		/// </summary>
		public static string SystemDrive( ExecuteOperationDelegate onReload )
		{
			lock( mutex_ )
			{
				if( null == systemDriveInfoCache_ )
				{
					systemDriveInfoCache_ = GetSystemDriveInfo();
				}
			}

			ObserveSystemDrive(onReload);

			return systemDriveInfoCache_;

		}

		static private string GetSystemDriveInfo()
		{
			LOG.Debug( "Starting to gather system drive info." );

			var driveString = SystemDriveName();

			var drives = DriveInfo.GetDrives();
			foreach( var di in drives )
			{
				if( di.Name == driveString )
				{
					LOG.Debug( "Done gathering system drive info." );
					return GetJavaScriptDriveInfo( di );
				}
			}

			LOG.Debug( "Could not gather system drive info." );
			// Thrown when no drive's Name matches the system drive name.
			throw new PropertyNotAvailableException();
		}

		static private string SystemDriveName()
		{
			// Takes the first character of the system directory, so "C:\Windows\system32" gives
			// "C:\", which matches DriveInfo.Name.
			return Environment.SystemDirectory.Substring( 0, 1 ) + @":\";
		}

		/// <summary>
		/// Produces text such as {driveLetter:'C', capacity:&lt;bytes&gt;,
		/// freeSpace:&lt;bytes&gt;}, where freeSpace is the total free bytes.
		/// </summary>
		static private string GetJavaScriptDriveInfo( System.IO.DriveInfo di )
		{
			var evritraRecoveryInfo = new StringBuilder();
			evritraRecoveryInfo.Append( "{" );
			evritraRecoveryInfo.Append( "driveLetter:'" );
			evritraRecoveryInfo.Append( di.Name.Substring( 0, 1 ) );   // chop off the : and slash
			evritraRecoveryInfo.Append( "', capacity:" );
			evritraRecoveryInfo.Append( di.TotalSize.ToString() );
			evritraRecoveryInfo.Append( ", freeSpace:" );
			evritraRecoveryInfo.Append( di.TotalFreeSpace.ToString() );
			evritraRecoveryInfo.Append( "}" );
			return evritraRecoveryInfo.ToString();
		}

		static private void ObserveSystemDrive(ExecuteOperationDelegate onReload)
		{
			lock(mutex_)
			{
				if( null == rerunTimer_ )
				{
					const string delayPreference = "Scriptlets.Sysinfo.PartitionInfo.recheck.delay";
					try
					{
						// The setting is seconds, converted to milliseconds; a non-numeric value
						// is logged and rerunTimer_ stays null, so the next call tries again.
						var delayString = ((ILocalization)LocalizationStorage.Instance).GetAlternateString( "cui", delayPreference);
						var delayDouble = Convert.ToDouble( delayString );

						rerunTimer_ = new Timer( delayDouble * 1000 );
						rerunTimer_.Elapsed += rerunTimer__Elapsed;
						rerunTimer_.Start();
					}
					catch(FormatException)
					{
						LOG.Error( "Could not monitor partition info because " + delayPreference + " was not a double." );
					}
				}

				observers_.Add(onReload);
			}
		}

		static void rerunTimer__Elapsed( object sender, ElapsedEventArgs e )
		{
			RunObservers();
		}

		/// <summary>
		/// Callbacks are copied and the list cleared under the lock, then run outside it; a
		/// callback that calls SystemDrive registers for the next tick, not this pass.
		/// </summary>
		static void RunObservers()
		{
			List< ExecuteOperationDelegate > copyObservers = null;
			lock(mutex_)
			{
				systemDriveInfoCache_ = null;
				copyObservers = new List<ExecuteOperationDelegate>(observers_);
				observers_.Clear();
			}

			foreach( var observer in copyObservers )
			{
				observer();
			}
		}
	}
}
