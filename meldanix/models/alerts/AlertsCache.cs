using System.Collections.Generic;
using asapi;
using meldanix.helpers.externalinterfaces;
using meldanix.models.properties;
using meldanix.models.scriptlet;
using meldanix.models.taskscheduler;
using PelviMex.AddOn;

namespace meldanix.models.alerts
{
	/// <summary>
	/// The problems the program knows of: the alerts read at each Refresh (the engine's alerts,
	/// devices that do not work, failures in Windows' memory and disk diagnostics, the scheduled
	/// scan turned off, the bootable-CD advice), and the check results the scriptlets report as
	/// they run. Observers hear of every refresh and of every changed check result.
	/// </summary>
	public class AlertsCache : AlertsCacheInterface
	{
		public delegate void AlertsChangedHandler();

		/// <summary>
		/// Whether the checks the user chose to ignore are left out of the results or kept.
		/// </summary>
		public enum IgnoredChecksPolicy
		{
			ExcludeIgnoredChecks,
			IGNORE_IGNORED = ExcludeIgnoredChecks,

			IncludeIgnoredChecks,
			INCLUDE_SUPPRESSED = IncludeIgnoredChecks,
			Fail = IncludeIgnoredChecks
		}

		private static readonly AlertsCache instance_ = new AlertsCache();

		public static AlertsCache Instance
		{
			get { return instance_; }
		}

		public event AlertsChangedHandler OnAlertsChanged;

		public readonly ScriptletCategoryResultManager mgrScriptCategoryResults = new ScriptletCategoryResultManager();

		private readonly object mutex_ = new object();
		private List<AlertBase> alerts_ = new List<AlertBase>();
		private readonly List<CheckResult> checkResults_ = new List<CheckResult>();
		private readonly List<AlertsCacheChangedDelegate> observers_ = new List<AlertsCacheChangedDelegate>();

		private AlertsCache()
		{
		}

		/// <summary>
		/// The alerts of the last refresh, the most important first.
		/// </summary>
		public List<IAlert> Alerts
		{
			get
			{
				lock ( mutex_ )
				{
					return alerts_.ConvertAll( alert => (IAlert)alert );
				}
			}
		}

		public List<IAlert> EngineAlerts
		{
			get
			{
				lock ( mutex_ )
				{
					return alerts_.FindAll( alert => alert is EngineAlert ).ConvertAll( alert => (IAlert)alert );
				}
			}
		}

		/// <summary>
		/// Reads the alerts again. An alert that stands still keeps its viewed mark.
		/// </summary>
		public void Refresh()
		{
			List<AlertBase> found = new List<AlertBase>();
			AlertList engineAlerts = asapicsharp.alerts();
			for ( uint i = 0; i < engineAlerts.size(); i++ )
			{
				found.Add( new EngineAlert( engineAlerts.get( i ) ) );
			}

			uint iterator = 0;
			Device device;
			while ( ( device = asapicsharp.iterateDevices( ref iterator ) ) != null )
			{
				if ( device.deviceState().operatorNotEquals( DeviceState.FUNCTIONAL() ) )
				{
					found.Add( new NonFunctionalDeviceAlert( device ) );
				}
			}

			VistaDiagnosticEvents events = VistaDiagnosticEvents.instance();
			events.findMemoryDiagnosticEvents();
			for ( uint i = 0; i < events.memoryDiagnosticEventCount(); i++ )
			{
				MemoryDiagnosticEvent memoryEvent = events.memoryDiagnosticEvent( i );
				if ( !memoryEvent.passed() )
				{
					found.Add( new VistaMemoryAlert( memoryEvent ) );
				}
			}
			events.findDiskDiagnosticEvents();
			for ( uint i = 0; i < events.diskDiagnosticEventCount(); i++ )
			{
				DiskDiagnosticEvent diskEvent = events.diskDiagnosticEvent( i );
				if ( !diskEvent.passed() )
				{
					found.Add( new VistaSMARTAlert( diskEvent ) );
				}
			}

			string panes = AppSetting.SETTINGS_ENABLED_PANES.StringValue;
			MeldanixTask backgroundScan = MeldanixTask.TaskFromAppSettingString( AppSetting.SCHEDULED_TASKS.StringValue );
			if ( panes != null && panes.Contains( "BackgroundMon" ) && !( backgroundScan.IsCorrectlyConfigured() && backgroundScan.Enabled ) )
			{
				found.Add( new ScheduledMaintenanceAlert() );
			}
			if ( !string.IsNullOrEmpty( AppSetting.CREATE_BOOTABLE_MEDIA_LINK.StringValue ) )
			{
				found.Add( new BootableCDAlert() );
			}

			lock ( mutex_ )
			{
				foreach ( AlertBase alert in found )
				{
					AlertBase old = alerts_.Find( a => a.Key == alert.Key );
					alert.Viewed = old != null && old.Viewed;
				}
				// A stable sort: the engine's order stands within one importance.
				List<AlertBase> sorted = new List<AlertBase>();
				foreach ( AlertCategory category in new[] { AlertCategory.CRITICAL_ALERT, AlertCategory.SYSTEM_ALERT, AlertCategory.INFORMATIVE_ALERT } )
				{
					sorted.AddRange( found.FindAll( alert => alert.AlertCategory == category ) );
				}
				alerts_ = sorted;
			}
			Changed();
		}

		/// <summary>
		/// The check results with the given status or a worse one, worst first: failed, then
		/// warning, could not be determined, not yet run, information, passed. Ignored checks
		/// are kept or left out as the policy says.
		/// </summary>
		public List<CheckResult> GetCheckResults( ActionItemStatus status, IgnoredChecksPolicy policy )
		{
			lock ( mutex_ )
			{
				return checkResults_.FindAll( result => Severity( result.Status ) >= Severity( status )
					&& ( policy == IgnoredChecksPolicy.IncludeIgnoredChecks || !result.IsIgnored ) );
			}
		}

		public int GetCheckResultCount( ActionItemStatus status, IgnoredChecksPolicy policy )
		{
			return GetCheckResults( status, policy ).Count;
		}

		#region AlertsCacheInterface

		public void ClearCheckResults()
		{
			lock ( mutex_ )
			{
				checkResults_.Clear();
			}
			mgrScriptCategoryResults.Clear();
			Changed();
		}

		public void RegisterScriptletStatus( string keyName, ActionItemStatus ais, string HealthOrSecurityName, double priority )
		{
			mgrScriptCategoryResults.ScriptletStatusChanged( keyName, ais, HealthOrSecurityName );
		}

		/// <summary>
		/// Takes the place of the earlier result of the same check of the same scriptlet.
		/// </summary>
		public void RegisterCheckResult( CheckResultInterface newResult )
		{
			CheckResult result = newResult as CheckResult;
			if ( result == null )
			{
				return;
			}
			lock ( mutex_ )
			{
				int old = checkResults_.FindIndex( r => r.Name == result.Name && r.Scriptlet.Name == result.Scriptlet.Name );
				if ( old >= 0 && checkResults_[old].Status == result.Status && checkResults_[old].Equals( result ) )
				{
					return;
				}
				if ( old >= 0 )
				{
					checkResults_[old] = result;
				}
				else
				{
					checkResults_.Add( result );
				}
			}
			Changed();
		}

		/// <summary>
		/// The engine's alerts changed: they are read again.
		/// </summary>
		public void Reset()
		{
			Refresh();
		}

		public void ObserveAlertsCacheChanges( AlertsCacheChangedDelegate onChange )
		{
			lock ( observers_ )
			{
				observers_.Add( onChange );
			}
		}

		public void UnobserveAlertsCacheChanges( AlertsCacheChangedDelegate onChange )
		{
			lock ( observers_ )
			{
				observers_.Remove( onChange );
			}
		}

		#endregion

		private void Changed()
		{
			AlertsChangedHandler handler = OnAlertsChanged;
			if ( handler != null )
			{
				handler();
			}
			List<AlertsCacheChangedDelegate> observers;
			lock ( observers_ )
			{
				observers = new List<AlertsCacheChangedDelegate>( observers_ );
			}
			foreach ( AlertsCacheChangedDelegate onChange in observers )
			{
				onChange();
			}
		}

		/// <summary>
		/// How bad a check's status is; the statuses a check never has (ignored, disabled...)
		/// count as passed.
		/// </summary>
		private static int Severity( ActionItemStatus status )
		{
			switch ( status )
			{
				case ActionItemStatus.Fail: return 5;
				case ActionItemStatus.Warning: return 4;
				case ActionItemStatus.NotAvailable: return 3;
				case ActionItemStatus.NotRunning: return 2;
				case ActionItemStatus.Information: return 1;
				default: return 0;
			}
		}
	}
}
