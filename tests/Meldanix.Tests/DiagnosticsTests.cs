/*
 * Each test gets its own temporary home holding a machine.xml with one test module and three
 * devices. It points MELDANIX_DATA_DIR at a folder inside that home and opens and enumerates the
 * asapi connection there. Dispose closes the connection, restores the variable and deletes the
 * folder. Described picks a device by capability and name, Run drives a container's script to its
 * end, Results turns a finished script into result lines, and Keys lists the test keys a script
 * holds. The tests check which tests a device or specification yields, how runs pass, fail, repeat
 * or abort, and how devices are listed and categorised.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using asapi;
using meldanix.helpers.externalinterfaces;
using meldanix.models.categorizer;
using meldanix.models.device;
using meldanix.models.engine;
using meldanix.models.script;
using meldanix.models.script.conditionalscripts;
using meldanix.models.script.scriptresult;
using meldanix.models.test;
using meldanix.views.custom.controls;
using Xunit;

namespace Meldanix.Tests
{
	/// <summary>
	/// Diagnostics as the test pages join its models: a device's tests or its script
	/// specification give a script, which runs on the engine stand-in with the pages' observers,
	/// and whose results reach the result rows through TestResultIterator.
	/// </summary>
	public class DiagnosticsTests : IDisposable
	{
		/// <summary>
		/// The drive is marked faulty, so its tests are expected to fail, and the tuner is
		/// DISABLED. modem.speed has type benchmark, which is why only the dial test remains after
		/// RemoveNonDiagnosticTests.
		/// </summary>
		private const string Machine =
			"<Machine>" +
			"<Module name='Test module'>" +
			"<Test key='harddrive.smart' name='SMART status test' capability='HardDrive' seconds='0.1'>" +
			"<Tip type='TEXT_TIP' title='Back up' text='Back up the data on the drive.'/></Test>" +
			"<Test key='harddrive.quick' name='Quick self-test' capability='HardDrive' seconds='0.1'/>" +
			"<Test key='harddrive.surface' name='Surface scan' capability='HardDrive' seconds='0.1'/>" +
			"<Test key='modem.dial' name='Dial test' capability='Modem' seconds='0.2'/>" +
			"<Test key='modem.speed' type='benchmark' name='Modem speed' capability='Modem' property='ModemSpeed' seconds='0.1'/>" +
			"<Test key='tuner.scan' name='Channel scan' capability='AnalogTVTuner' seconds='0.1'/>" +
			"</Module>" +
			"<Device capability='Modem' name='Test modem'/>" +
			"<Device capability='HardDrive' name='Test drive' faulty='true'/>" +
			"<Device capability='AnalogTVTuner' name='Test tuner' state='DISABLED'/>" +
			"</Machine>";

		/// <summary>
		/// A unique folder per test instance gives every test a fresh machine and data folder.
		/// </summary>
		private readonly string home_ = Path.Combine( Path.GetTempPath(), "diagnostics-" + Guid.NewGuid().ToString( "N" ) );
		/// <summary>
		/// Kept so Dispose can put the variable back. If it was unset this is null, and setting
		/// null removes the variable again.
		/// </summary>
		private readonly string oldDataDir_ = Environment.GetEnvironmentVariable( "MELDANIX_DATA_DIR" );

		public DiagnosticsTests()
		{
			Directory.CreateDirectory( home_ );
			File.WriteAllText( Path.Combine( home_, "machine.xml" ), Machine );
			// The variable is set before the connection opens, and enumeration follows the open,
			// so devices can be found.
			Environment.SetEnvironmentVariable( "MELDANIX_DATA_DIR", Path.Combine( home_, "data" ) );
			asapicsharp.openConnection( home_ );
			asapicsharp.getEnumerationData();
		}

		public void Dispose()
		{
			// The connection is closed before the folder it was opened on is deleted.
			asapicsharp.closeConnection();
			Environment.SetEnvironmentVariable( "MELDANIX_DATA_DIR", oldDataDir_ );
			Directory.Delete( home_, true );
		}

		/// <summary>What a result row is told: "test: result", and the tips.</summary>
		private class ResultRow : ITestResultHandler
		{
			public readonly List<string> Lines = new List<string>();

			public bool OnTest( string testName, TestResult overallTestResult, string errorCode, Test test, Device device )
			{
				// The "device - test: RESULT" form is the one the expected result lines compare
				// against.
				Lines.Add( device.name() + " - " + testName + ": " + overallTestResult.toString() );
				return true;
			}

			public bool OnEvent( string eventName, string message, System.DateTime timestamp, uint passNumber, TestResult passTestResult, UIEventType uiEventType )
			{
				Lines.Add( "event " + message );
				return true;
			}

			public bool OnTip( TipType tipType, string text, string extendedText )
			{
				Lines.Add( "tip " + text );
				return true;
			}

			public bool OnTestExit()
			{
				return true;
			}
		}

		private static Device Described( DeviceCapability capability, string name )
		{
			uint iterator = 0;
			// iterateDevices advances the iterator through ref and returns null past the last
			// device. The first device with a matching name wins, and null means none matched.
			for ( Device d = asapicsharp.iterateDevices( ref iterator, capability ); d != null; d = asapicsharp.iterateDevices( ref iterator, capability ) )
			{
				if ( d.name() == name )
				{
					return d;
				}
			}
			return null;
		}

		/// <summary>
		/// Runs a container's script as the running page and the run action do: the page's script
		/// and test run observers, the run, and its end; the script events in order.
		/// </summary>
		private static List<ScriptEventType> Run( UIScriptContainer container, List<string> testEvents )
		{
			List<ScriptEventType> events = new List<ScriptEventType>();
			// The SCRIPT_FINISHED branch of the observer sets this event, which releases the wait
			// below.
			ManualResetEvent finished = new ManualResetEvent( false );
			ScriptObserverWrapper scriptObserver = new ScriptObserverWrapper();
			scriptObserver.OnScriptStateChange += delegate( object source, ScriptStateChangeEventInterface args )
			{
				// The lock guards the list in case the engine reports events from another thread.
				lock ( events )
				{
					events.Add( args.Type );
				}
				if ( args.Type == ScriptEventType.SCRIPT_FINISHED )
				{
					finished.Set();
				}
			};
			TestRunObserverWrapper testObserver = new TestRunObserverWrapper();
			testObserver.OnTestStateChanged += delegate( object source, TestStateArgsInterface args )
			{
				// A null testEvents means the caller does not track which tests started.
				if ( args.Type == TestRunEventType.TESTING_START && testEvents != null )
				{
					testEvents.Add( args.TestRunInfo.device().name() + " - " + args.TestRunInfo.test().localizedName() );
				}
			};
			// Both observers are registered before run so that no early event is missed.
			container.Script.registerScriptObserver( scriptObserver );
			container.Script.registerTestRunObserver( testObserver );
			container.Script.run();
			// The wait fails the test if the script does not finish within 20 seconds.
			Assert.True( finished.WaitOne( 20000 ) );
			return events;
		}

		/// <summary>The result rows of a finished script, as the result page fills them.</summary>
		private static List<string> Results( Script script )
		{
			ResultRow row = new ResultRow();
			// Every multi-pass test run is passed through its own iterator, in script order, into
			// the same row, so the lines follow the script.
			for ( uint i = 0; i < script.multiPassTestRunCount(); i++ )
			{
				new TestResultIterator( script.multiPassTestRunAtIndex( i ), script, row ).Start();
			}
			return row.Lines;
		}

		[Fact]
		public void DeviceTestedFromItsTestListPassesOnTheEngine()
		{
			Device modem = Described( DeviceCapability.Modem(), "Test modem" );
			Assert.True( DeviceUtility.CanRunTests( modem ) );
			// The modem has no script specification, so its script is built from its own test list
			// instead.
			Assert.Null( ScriptSpecificationCache.Instance.GetSpecificationByDevice( modem ) );
			// The device tile's script: every test the device has; confirming drops the benchmark.
			Script script = new Script();
			for ( Test t = modem.firstTest(); t != null; t = modem.nextTest() )
			{
				script.append( new TestRunSpec( modem, t ) );
			}
			script = ScriptUtility.RemoveNonDiagnosticTests( script );
			// The copy gets a single pass, and the container runs the copy.
			Script confirmed = new Script( script );
			confirmed.setPasses( 1 );
			UIScriptContainer container = new UIScriptContainer( confirmed, modem );
			List<string> started = new List<string>();

			List<ScriptEventType> events = Run( container, started );

			Assert.Equal( ScriptEventType.SCRIPT_START, events[0] );
			Assert.Contains( ScriptEventType.SCRIPT_PERCENT_COMPLETE_UPDATED, events );
			Assert.DoesNotContain( ScriptEventType.SCRIPT_ABORTED, events );
			// Only the dial test starts, because the benchmark was removed.
			Assert.Equal( new[] { "Test modem - Dial test" }, started );
			Assert.Equal( new[] { "Test modem - Dial test: PASS" }, Results( container.Script ) );
			Assert.True( container.Script.result().operatorEquals( TestResult.PASS() ) );
		}

		[Fact]
		public void FaultyDeviceTestedFromItsSpecificationFailsWithItsTips()
		{
			Device drive = Described( DeviceCapability.HardDrive(), "Test drive" );
			ScriptSpecification spec = ScriptSpecificationCache.Instance.GetSpecificationByDevice( drive );
			// The specification's first child is the choice group, and that group's first
			// container is the quick choice.
			ScriptContainer quick = (ScriptContainer)( (ScriptGroup)spec.Children[0] ).Children[0];
			Assert.True( quick.Checked );
			// A locked container gives only the chosen device's tests.
			Script script = ScriptUtility.RestrictToDevice( quick.Script, quick.LockToDevice ? drive : null );
			UIScriptContainer container = new UIScriptContainer( script, drive );

			Run( container, null );

			// The tip line follows the SMART test that carries it, and both of the faulty drive's
			// tests fail.
			Assert.Equal( new[]
			{
				"Test drive - SMART status test: FAIL",
				"tip Back up the data on the drive.",
				"Test drive - Quick self-test: FAIL"
			}, Results( container.Script ) );
			Assert.True( container.Script.result().operatorEquals( TestResult.FAIL() ) );
		}

		[Fact]
		public void SpecificationsOfferTheTestsTheirRulesPick()
		{
			Device drive = Described( DeviceCapability.HardDrive(), "Test drive" );
			ScriptSpecification spec = ScriptSpecificationCache.Instance.GetSpecificationByDevice( drive );
			Assert.Equal( "HardDrive", spec.Key );
			Assert.True( spec.HasEnumeratedTests );
			ScriptGroup choices = (ScriptGroup)spec.Children[0];
			Assert.Equal( ScriptGroup.ScriptGroupType.RADIO, choices.Type );
			// The radio group's first choice holds the SMART and quick tests for the drive, and
			// the second adds the surface scan.
			Assert.Equal( new[] { "harddrive.smart", "harddrive.quick" }, Keys( ScriptUtility.RestrictToDevice( ( (ScriptContainer)choices.Children[0] ).Script, drive ) ) );
			Assert.Equal( new[] { "harddrive.smart", "harddrive.quick", "harddrive.surface" }, Keys( ScriptUtility.RestrictToDevice( ( (ScriptContainer)choices.Children[1] ).Script, drive ) ) );

			// The stress test: three passes of the processor, memory and drive tests, none for the modem.
			Script stress = ( (ScriptContainer)( (ScriptGroup)ScriptSpecificationCache.Instance.GetSpecificationByKey( "systemStressTestKey" ).Children[0] ).Children[0] ).Script;
			Assert.Equal( 3U, stress.passes() );
			Assert.Contains( "harddrive.surface", Keys( stress ) );
			Assert.DoesNotContain( "modem.dial", Keys( stress ) );
			// An unknown key yields null.
			Assert.Null( ScriptSpecificationCache.Instance.GetSpecificationByKey( "noSuchKey" ) );
		}

		private static List<string> Keys( Script script )
		{
			List<string> keys = new List<string>();
			for ( uint i = 0; i < script.testRunSpecCount(); i++ )
			{
				keys.Add( script.testRunSpecAtIndex( i ).test().keyInModule() );
			}
			return keys;
		}

		[Fact]
		public void TheCareCenterResultsPageOffersARunsOwnPassCountForTheRetest()
		{
			Device modem = Described( DeviceCapability.Modem(), "Test modem" );
			Script script = new Script();
			script.append( new TestRunSpec( modem, modem.firstTest() ) );
			script.setPasses( 3 );
			UIScriptContainer container = new UIScriptContainer( script, modem );
			Run( container, null );

			// The page is found by name in the same assembly as UIScriptContainer and built with
			// the finished container; its private combo box is read by reflection.
			Type pageType = typeof( UIScriptContainer ).Assembly.GetType( "formsview.views.pages.testing.scriptresult.carecenter.CareCenterScriptResultsPage" );
			using ( var page = (System.Windows.Forms.Control)Activator.CreateInstance( pageType, container ) )
			{
				var passes = (System.Windows.Forms.ComboBox)pageType.GetField( "multiPassCombo", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic ).GetValue( page );
				// The combo box is expected to offer the run's own count of 3 passes, selected.
				Assert.Equal( 3U, Convert.ToUInt32( passes.SelectedItem ) );
			}
		}

		[Fact]
		public void RetestRunsTheScriptAgainFromNotStarted()
		{
			Device modem = Described( DeviceCapability.Modem(), "Test modem" );
			Script script = new Script();
			script.append( new TestRunSpec( modem, modem.firstTest() ) );
			Run( new UIScriptContainer( script, modem ), null );

			// The clone asks for 2 passes, and its results start again from TESTNOTSTARTED.
			Script rerun = ScriptUtility.CloneToNotRunnedScript( script, 2 );

			Assert.True( rerun.multiPassTestRunAtIndex( 0 ).resultForPass( 0 ).operatorEquals( TestResult.TESTNOTSTARTED() ) );
			Run( new UIScriptContainer( rerun, modem ), null );
			Assert.Equal( 2U, rerun.multiPassTestRunAtIndex( 0 ).completedPasses() );
			Assert.True( rerun.result().operatorEquals( TestResult.PASS() ) );
		}

		[Fact]
		public void CancelledRunEndsAbortedWithItsLaterTestsNotRun()
		{
			Device modem = Described( DeviceCapability.Modem(), "Test modem" );
			Script script = new Script();
			script.append( new TestRunSpec( modem, modem.firstTest() ) );
			script.append( new TestRunSpec( modem, modem.firstTest() ) );
			UIScriptContainer container = new UIScriptContainer( script, modem );
			List<string> started = new List<string>();
			TestRunObserverWrapper firstTest = new TestRunObserverWrapper();
			// The first state change of the first test aborts the whole script, so the second test
			// never starts.
			firstTest.OnTestStateChanged += delegate { script.abort(); };
			script.testRunSpecAtIndex( 0 ).registerTestRunObserver( firstTest );

			List<ScriptEventType> events = Run( container, started );

			Assert.Contains( ScriptEventType.SCRIPT_ABORTED, events );
			Assert.True( script.result().operatorEquals( TestResult.USERABORTED() ) );
			// Index 1 is the second test run, which keeps its not-started result.
			Assert.Equal( "Test modem - Dial test: TESTNOTSTARTED", Results( script )[1] );
		}

		[Fact]
		public void DisabledDeviceIsListedButCannotBeTested()
		{
			Device tuner = Described( DeviceCapability.AnalogTVTuner(), "Test tuner" );

			// A disabled device is still listed but cannot be tested, and its status text says so.
			Assert.True( DeviceUtility.DisplayDevice( tuner ) );
			Assert.False( DeviceUtility.CanRunTests( tuner ) );
			Assert.Equal( "Testing unavailable", DeviceUtility.DeviceStatus( tuner ) );
		}

		[Fact]
		public void DevicesAreBrowsedUnderTheirTopLevelCategory()
		{
			Device modem = Described( DeviceCapability.Modem(), "Test modem" );

			CategoryNode category = CategorizerUtility.GetTopLevelCategoryForDevice( modem );

			// The modem's category must be one of the top-level nodes, and listing that category
			// must give the modem among its children.
			Assert.Contains( CategorizerUtility.GetListOfTopLevelNodes(), n => n is CategoryNode && ( (CategoryNode)n ).key() == category.key() );
			List<ICategoryNode> children = CategorizerUtility.GetListOfTopLevelNodes( category );
			Assert.Contains( children, n => n is DeviceNode && ( (DeviceNode)n ).device().guid() == modem.guid() );
			Assert.False( CategorizerUtility.IsCategoryNodeOkToDisplay( category ) );
		}
	}
}
