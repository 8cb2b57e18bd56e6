using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using asapi;
using meldanix.helpers.externalinterfaces;
using meldanix.models.alerts;
using meldanix.models.messages;
using meldanix.models.properties;
using meldanix.models.scriptlet;
using meldanix.models.scriptlet.actions;
using meldanix.models.scriptlet.controller;
using meldanix.models.scriptlet.external;
using meldanix.models.scriptlet.loader;
using meldanix.models.taskscheduler;
using meldanix.stubs.taskscheduler;
using Meldanix.DataStore;
using Microsoft.Win32;
using PelviMex.AddOn;
using Xunit;
using DateTime = System.DateTime;

namespace Meldanix.Tests
{
	/// <summary>
	/// The alerts the program gathers (the engine's, and the failures the scriptlets report), the
	/// messages of the home page, and the settings: the panes' values in the registry, the
	/// background-scan schedule in the task scheduler, the choice of internet access. Each test
	/// has a data folder and a scriptlet folder of its own, and stands in for the main controller
	/// (one thread, whose queue it runs).
	/// </summary>
	public class AlertsAndSettingsTests : IDisposable
	{
		/// <summary>
		/// The faulty drive makes its read test fail, and the disabled modem is expected to raise a
		/// device alert titled with its name.
		/// </summary>
		private const string Machine =
			"<Machine>" +
			"<Module name='Test module'><Test key='optical.read' name='Read test' capability='Optical' seconds='0'/></Module>" +
			"<Device capability='Optical' name='Test DVD drive' faulty='true'/>" +
			"<Device capability='Modem' name='Test modem' state='DISABLED'/>" +
			"</Machine>";

		private readonly string folder_ = Path.Combine( Path.GetTempPath(), "alerts-" + Guid.NewGuid().ToString( "N" ) );
		private readonly string oldDirectory_ = Environment.CurrentDirectory;
		private readonly string oldDataDir_ = Environment.GetEnvironmentVariable( "MELDANIX_DATA_DIR" );
		/// <summary>
		/// Read before the constructor redirects it, so Dispose can restore it.
		/// </summary>
		private readonly string oldStorePath_ = DataStoreSettings.appStateDataStoreFilePath();
		private readonly MainThread main_ = new MainThread();

		public AlertsAndSettingsTests()
		{
			Directory.CreateDirectory( folder_ );
			Environment.CurrentDirectory = folder_;
			Environment.SetEnvironmentVariable( "MELDANIX_DATA_DIR", Path.Combine( folder_, "data" ) );
			DataStoreSettings.setAppStateDataStorePath( Path.Combine( folder_, "appstate.xml" ) );
			MainControllerStorage.Set( main_ );
			TelrivoSettingsStorage.Set( TelrivoSettings.Get );
			TelrivoConstantsStorage.Set( new TelrivoConstants() );
			AlertsCacheStorage.Set( AlertsCache.Instance );
		}

		public void Dispose()
		{
			main_.Dispose();
			using ( RegistryKey key = Registry.LocalMachine.OpenSubKey( Setting.REGISTRY_KEY, true ) )
			{
				// These are the values the tests may write; DeleteValue with false ignores any
				// that were never set.
				foreach ( string name in new[] { "ALLOW_INTERNET_ACCESS", "TELRIVO_GLOBAL_DISPLAY_CONTENT", "DISKSCANNER_CACHING_ALLOW" } )
				{
					if ( key != null )
					{
						key.DeleteValue( name, false );
					}
				}
			}
			// The cache is a singleton shared by all tests, so its check results would otherwise
			// leak into the next test.
			AlertsCache.Instance.ClearCheckResults();
			Environment.CurrentDirectory = oldDirectory_;
			Environment.SetEnvironmentVariable( "MELDANIX_DATA_DIR", oldDataDir_ );
			DataStoreSettings.setAppStateDataStorePath( oldStorePath_ );
			Directory.Delete( folder_, true );
		}

		[Fact]
		public void TheCacheListsTheEnginesAlertsAndDropsOneTheEngineClears()
		{
			File.WriteAllText( Path.Combine( folder_, "machine.xml" ), Machine );
			asapicsharp.openConnection( folder_ );
			try
			{
				asapicsharp.getEnumerationData();
				uint iterator = 0;
				Device drive = asapicsharp.iterateDevices( ref iterator, DeviceCapability.Optical() );
				// The drive's test runs to completion first, so the engine holds a failed result
				// when the cache refreshes.
				RunFirstTest( drive );
				int told = 0;
				// Counts change notifications: one after the first refresh, two after the failure
				// clears.
				AlertsCache.AlertsChangedHandler onChange = delegate { told++; };
				AlertsCache.Instance.OnAlertsChanged += onChange;
				try
				{
					AlertsCache.Instance.Refresh();

					Assert.Equal( 1, told );
					IAlert failed = AlertsCache.Instance.Alerts.Find( alert => alert is EngineAlert );
					Assert.Equal( "Read test failed", failed.Title );
					Assert.Equal( "Test DVD drive", failed.Alert.device().name() );
					Assert.Contains( AlertsCache.Instance.Alerts, alert => alert is NonFunctionalDeviceAlert && alert.Title == "Test modem" );

					File.WriteAllText( Path.Combine( folder_, "machine.xml" ), Machine.Replace( "faulty='true'", "" ) );
					// The machine is re-enumerated without the fault and the test is rerun, so the
					// passing result should drop the engine alert.
					asapicsharp.getEnumerationData( DeviceCapability.ALL(), true );
					RunFirstTest( drive );
					AlertsCache.Instance.Refresh();

					Assert.Equal( 2, told );
					Assert.DoesNotContain( AlertsCache.Instance.Alerts, alert => alert is EngineAlert );
				}
				finally
				{
					// Unsubscribed in finally because the singleton cache outlives the test.
					AlertsCache.Instance.OnAlertsChanged -= onChange;
				}
			}
			finally
			{
				asapicsharp.closeConnection();
			}
		}

		[Fact]
		public void AnAlertThatStandsStillStaysViewed()
		{
			File.WriteAllText( Path.Combine( folder_, "machine.xml" ), Machine );
			asapicsharp.openConnection( folder_ );
			try
			{
				asapicsharp.getEnumerationData();
				AlertsCache.Instance.Refresh();
				// After marking the alert viewed, a refresh of the same machine is expected to
				// keep the flag.
				AlertsCache.Instance.Alerts.Find( alert => alert is NonFunctionalDeviceAlert ).Viewed = true;

				AlertsCache.Instance.Refresh();

				Assert.True( AlertsCache.Instance.Alerts.Find( alert => alert is NonFunctionalDeviceAlert ).Viewed );
			}
			finally
			{
				asapicsharp.closeConnection();
			}
		}

		[Fact]
		public void AFailedCheckReachesTheCacheAndTurnsItsCategoryRed()
		{
			// "enough" returns true and "fast" returns false, so only "fast" should be listed as
			// failed.
			WriteScriptlet( "health_action_items", "memory", Check( "enough", "return 4 > 2;" ) + Check( "fast", "return 1 > 2;" ) );
			// Starting at GRAY means a callback that never runs fails the RED assertion.
			ScriptletCategoryResultManager.ScriptletCategoryColor told = ScriptletCategoryResultManager.ScriptletCategoryColor.GRAY;
			AlertsCache.Instance.mgrScriptCategoryResults.RegisterScriptletChangeForCategory( Category.HealthActionItem, color => told = color );
			// The listener is registered and started before the category loads, so it sees the
			// load's results.
			AlertsCache.Instance.mgrScriptCategoryResults.KickStart();

			Load( Category.HealthActionItem );

			List<CheckResult> failed = AlertsCache.Instance.GetCheckResults( ActionItemStatus.Failed, AlertsCache.IgnoredChecksPolicy.Fail );
			Assert.Equal( new[] { "fast" }, failed.ConvertAll( result => result.Name ).ToArray() );
			Assert.Equal( Category.HealthActionItem, failed[0].ScriptletLocation );
			Assert.Equal( ScriptletCategoryResultManager.ScriptletCategoryColor.RED, told );
		}

		[Fact]
		public void AnIgnoredFailureCountsOnlyWhenThePolicyKeepsIt()
		{
			WriteScriptlet( "security_action_items", "firewall", Check( "on", "return false;" ) );
			Load( Category.SecurityActionItem );
			Scriptlet firewall = ScriptletLoader.Instance.GetLoadedScriptlet( "firewall" );

			// Ignoring may finish through the controller's queue, so the test pumps until the
			// status changes.
			firewall.ScriptletController.IgnoreAllOpenIssues();
			Assert.True( main_.Pump( () => firewall.Status == ActionItemStatus.meldanixScriptletProblemWasIgnored ) );

			// The single failing check "on" is left out when ignored checks are excluded, and
			// counted as 1 when suppressed ones are included.
			Assert.Equal( 0, AlertsCache.Instance.GetCheckResultCount( ActionItemStatus.Failed, AlertsCache.IgnoredChecksPolicy.ExcludeIgnoredChecks ) );
			Assert.Equal( 1, AlertsCache.Instance.GetCheckResultCount( ActionItemStatus.Failed, AlertsCache.IgnoredChecksPolicy.INCLUDE_SUPPRESSED ) );
		}

		[Fact]
		public void ASettingChangedOnItsPaneIsStoredAndReadBack()
		{
			Type paneType = typeof( AlertsCache ).Assembly.GetType( "formsview.views.pages.advancedtools.DiskCacheSettingPane" );
			// Passing true to CreateInstance allows a non-public parameterless constructor.
			using ( UserControl pane = (UserControl)Activator.CreateInstance( paneType, true ) )
			{
				CheckBox enable = (CheckBox)paneType.GetField( "enableCheckbox", BindingFlags.Instance | BindingFlags.NonPublic ).GetValue( pane );
				// The pane is expected to start checked, since Dispose removes the stored value.
				Assert.True( enable.Checked );

				enable.Checked = false;
				// The change must make the pane savable before Save writes it.
				Assert.True( ( (meldanix.views.pages.advancedtools.IApplicationSettingPane)pane ).Savable );
				( (meldanix.views.pages.advancedtools.IApplicationSettingPane)pane ).Save();
			}

			using ( UserControl again = (UserControl)Activator.CreateInstance( paneType, true ) )
			{
				// A fresh pane reads the stored false back, and the registry setting agrees.
				CheckBox enable = (CheckBox)paneType.GetField( "enableCheckbox", BindingFlags.Instance | BindingFlags.NonPublic ).GetValue( again );
				Assert.False( enable.Checked );
				Assert.False( RegistrySetting.DISKSCANNER_CACHING_ALLOW.BoolValue );
			}
		}

		[Fact]
		public void TheBackgroundScanScheduleIsKeptInTheTaskScheduler()
		{
			// Three days ahead at 10:00, so the start lies in the future.
			DateTime next = DateTime.Today.AddDays( 3 ).AddHours( 10 );
			Assert.True( MeldanixTask.TaskFromAppSettingString( "Background scan" ).CreateNew( next, MeldanixTask.TaskFrequency.Weekly, 0 ) );

			ScheduledTask registered = TaskScheduler.GetTask( "Background scan" );
			// The task stub stores the command line under the task's name.
			Assert.Equal( "-backgroundmon -runscript scripts\\backgroundmon.xml", registered.Arguments );
			Assert.Equal( Application.ExecutablePath, registered.Command );
			MeldanixTask task = MeldanixTask.TaskFromAppSettingString( "Background scan" );
			Assert.True( task.IsCorrectlyConfigured() );
			Assert.True( task.Enabled );
			Assert.Equal( next, task.NextRun );
			// The same date, frequency and enabled state report no change.
			Assert.False( task.IsChanged( next, MeldanixTask.TaskFrequency.Weekly, true ) );

			Assert.True( task.ChangeExisting( next, MeldanixTask.TaskFrequency.Weekly, MeldanixTask.TaskFeatures.Disabled ) );
			// Re-reading after the Disabled change shows the task disabled.
			Assert.False( MeldanixTask.TaskFromAppSettingString( "Background scan" ).Enabled );
		}

		[Fact]
		public void ItsPaneShowsAQuarterlyScanOnTheQuartersLastDay()
		{
			// 30 June is day 91 of its quarter, past the pane's list of 90 days.
			Assert.True( MeldanixTask.TaskFromAppSettingString( AppSetting.SCHEDULED_TASKS.StringValue ).CreateNew( new DateTime( DateTime.Today.Year + 1, 6, 30, 10, 0, 0 ), MeldanixTask.TaskFrequency.Quarterly, 0 ) );

			Type paneType = typeof( AlertsCache ).Assembly.GetType( "formsview.views.pages.advancedtools.BackgroundScanSettingPane" );
			using ( UserControl pane = (UserControl)Activator.CreateInstance( paneType, true ) )
			{
				ComboBox runOn = (ComboBox)paneType.GetField( "runonCombo", BindingFlags.Instance | BindingFlags.NonPublic ).GetValue( pane );
				// Count minus 1 is the list's last entry.
				Assert.Equal( runOn.Items.Count - 1, runOn.SelectedIndex );
			}
		}

		[Fact]
		public void AScheduleWhoseStartHasPassedRunsNextOnTheLastDayOfTheComingMonth()
		{
			// Today minus (Day - 1) days is the 1st of this month; two months back at 10:00, e.g.
			// 17 May gives 1 March 10:00.
			DateTime start = DateTime.Today.AddDays( 1 - DateTime.Today.Day ).AddMonths( -2 ).AddHours( 10 );
			MeldanixTask.TaskFromAppSettingString( "Month end" ).CreateNew( start, MeldanixTask.TaskFrequency.LastDay, 0 );

			DateTime next = MeldanixTask.TaskFromAppSettingString( "Month end" ).NextRun;

			// The next run must lie after now and no more than a month and a day ahead, on its
			// month's last day at 10:00.
			Assert.True( next > DateTime.Now && next <= DateTime.Now.AddMonths( 1 ).AddDays( 1 ) );
			Assert.Equal( DateTime.DaysInMonth( next.Year, next.Month ), next.Day );
			Assert.Equal( 10, next.Hour );
		}

		[Fact]
		public void ADownloadedMessageIsListedOnlyWhileInternetAccessIsAllowed()
		{
			// The downloaded cache lives under data/critical in the data folder set by the
			// constructor.
			string cache = Path.Combine( folder_, "data", "critical" );
			Directory.CreateDirectory( cache );
			File.WriteAllText( Path.Combine( cache, "cache_1.xml" ),
				"<scriptlet-list version='1' schema-version='1.0.0'>" +
				"<scriptlet name='DriverUpdate'><title>A driver update is ready</title><attribute name='alert-type'>critical</attribute></scriptlet>" +
				"</scriptlet-list>" );
			new Setting( "TELRIVO_GLOBAL_DISPLAY_CONTENT" ).BoolValue = true;
			InternetAccess.IsAllowed = false;
			bool loaded = false;
			MessageCollection.Instance.LoadCategory( Category.Message, delegate { loaded = true; } );
			Assert.True( main_.Pump( () => loaded ) );
			// With display on but internet access off, loading finishes yet no support message is
			// listed.
			Assert.Empty( MessageCollection.Instance.GetAllSupportMessages( null ) );

			bool changed = false;
			// The callback is registered before access is allowed, so allowing it should trigger
			// the notification.
			MessageCollection.Instance.GetAllSupportMessages( delegate { changed = true; } );
			InternetAccess.IsAllowed = true;

			Assert.True( main_.Pump( () => changed ) );
			List<ISummarizableMessage> messages = MessageCollection.Instance.GetAllSupportMessages( null );
			Assert.Equal( "A driver update is ready", Assert.Single( messages ).Title );
			// The alert-type attribute "critical" maps to MessageAlertType.Critical.
			Assert.Equal( MessageAlertType.Critical, Assert.Single( MessageCollection.Instance.GetAlertMessages( null ) ).AlertType );
		}

		[Fact]
		public void ADismissedMessageLeavesTheMessagesAndTheNewOnesUntilShownAgainAndTheirObserverHearsOfIt()
		{
			string cache = Path.Combine( folder_, "data", "critical" );
			Directory.CreateDirectory( cache );
			File.WriteAllText( Path.Combine( cache, "cache_1.xml" ),
				"<scriptlet-list version='1' schema-version='1.0.0'><scriptlet name='BatteryRecall'><title>A battery recall</title></scriptlet></scriptlet-list>" );
			new Setting( "TELRIVO_GLOBAL_DISPLAY_CONTENT" ).BoolValue = true;
			InternetAccess.IsAllowed = true;
			Load( Category.Message );
			bool loaded = false, changed = false;
			MessageCollection.Instance.LoadCategory( Category.Message, delegate { loaded = true; } );
			Assert.True( main_.Pump( () => loaded ) );

			// This call also registers the change callback for the dismissal below.
			ISummarizableMessage message = Assert.Single( MessageCollection.Instance.GetAllIMSMessages( delegate { changed = true; } ) );
			Assert.Single( MessageCollection.Instance.GetAllNewMessages( null ) );
			DismissFlag.Set( message.Group, true );

			// Checked without pumping, so the notification must arrive before Set returns.
			Assert.True( changed );
			Assert.Empty( MessageCollection.Instance.GetAllIMSMessages( null ) );
			Assert.Empty( MessageCollection.Instance.GetAllNewMessages( null ) );

			// Shown again (the messages' "show dismissed" link), it is back, and a second dismissal
			// is heard of as the first was.
			DismissFlag.ResetAllDismissedFlags();
			Assert.Single( MessageCollection.Instance.GetAllNewMessages( null ) );
			// Reset and registered again, so the next assertion sees only the second dismissal.
			changed = false;
			MessageCollection.Instance.GetAllIMSMessages( delegate { changed = true; } );
			DismissFlag.Set( message.Group, true );
			Assert.True( changed );
		}

		#region helpers

		private static void RunFirstTest( Device device )
		{
			Script script = new Script();
			script.append( new TestRunSpec( device, device.firstTest() ) );
			Finished finished = new Finished();
			script.registerScriptObserver( finished );
			script.run();
			// Waits up to 10000 ms (10 s); WaitOne returns false on timeout, which fails the test.
			Assert.True( finished.Done.WaitOne( 10000 ) );
		}

		private class Finished : ScriptObserver
		{
			public readonly ManualResetEvent Done = new ManualResetEvent( false );

			public override void handleScriptFinished( Script script )
			{
				Done.Set();
			}
		}

		private static string Check( string name, string code )
		{
			// The "//" before the CDATA markers makes those marker lines comments to the script
			// code. For example, Check("a", "return true;") yields a check whose code is that one
			// statement and whose return type is status.
			return "<check name=\"" + name + "\"><code>//<![CDATA[\n" + code + "\n//]]></code><return-type>status</return-type></check>";
		}

		private void WriteScriptlet( string categoryFolder, string name, string content )
		{
			string folder = Path.Combine( folder_, "scriptlets", categoryFolder );
			Directory.CreateDirectory( folder );
			// The file is named after the scriptlet, and its title repeats the name.
			File.WriteAllText( Path.Combine( folder, name + ".xml" ), "<scriptlet name=\"" + name + "\"><title>" + name + "</title>" + content + "</scriptlet>" );
		}

		private void Load( Category category )
		{
			bool loaded = false;
			// The callback returns null and only sets the flag that Pump waits on.
			ScriptletLoader.Instance.ReloadCategory( category, delegate( List<ViewableScriptlet> scriptlets )
			{
				loaded = true;
				return null;
			} );
			Assert.True( main_.Pump( () => loaded ), "the category did not finish loading" );
		}

		#endregion
	}
}
