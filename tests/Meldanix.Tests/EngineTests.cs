/*
 * Drives the diagnostic engine through the asapicsharp wrappers, against a machine description
 * written into a temporary home folder before the connection is opened. Small observer subclasses
 * record the engine's callbacks as strings, so the tests can compare whole sequences. Script runs
 * are started and then awaited through a reset event that the script-finished callback sets. Tests
 * that need devices enumerate first and then take the first device of a capability. Stored results
 * and alerts are read back through EventDataStore from a data folder that the environment variable
 * points into the home folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using asapi;
using meldanix.views.custom.utilities;
using Xunit;

namespace Meldanix.Tests
{
	/// <summary>
	/// The diagnostic engine behind asapi, reached through asapi's wrappers as the program calls
	/// them, on a machine description of the test's own in the engine's home folder.
	/// </summary>
	public class EngineTests : IDisposable
	{
		/// <summary>
		/// Three tests and two devices: modem.dial runs for 0.1 seconds, modem.line asks a
		/// question, and the DVD drive is marked faulty, so its read test is expected to fail.
		/// </summary>
		private const string Machine =
			"<Machine>" +
			"<Module name='Test module'>" +
			"<Test key='modem.dial' name='Dial test' capability='Modem' seconds='0.1'/>" +
			"<Test key='modem.line' name='Line test' capability='Modem' interactive='true' prompt='Did it ring?' seconds='0'/>" +
			"<Test key='optical.read' name='Read test' capability='Optical' seconds='0'/>" +
			"</Module>" +
			"<Device capability='Modem' name='Test modem'/>" +
			"<Device capability='Optical' name='Test DVD drive' faulty='true'/>" +
			"</Machine>";

		private readonly string home_ = Path.Combine( Path.GetTempPath(), "engine-" + Guid.NewGuid().ToString( "N" ) );
		/// <summary>
		/// Kept so that Dispose can put the variable back as it was before the test.
		/// </summary>
		private readonly string oldDataDir_ = Environment.GetEnvironmentVariable( "MELDANIX_DATA_DIR" );

		public EngineTests()
		{
			Directory.CreateDirectory( home_ );
			File.WriteAllText( Path.Combine( home_, "machine.xml" ), Machine );
			// The data folder lives under the home folder, so stored logs start empty for each
			// test and are deleted with the folder.
			Environment.SetEnvironmentVariable( "MELDANIX_DATA_DIR", Path.Combine( home_, "data" ) );
			// The description is written first so that it is already in the home folder when the
			// connection opens on it.
			asapicsharp.openConnection( home_ );
		}

		public void Dispose()
		{
			// The connection is closed before the folder under it is deleted.
			asapicsharp.closeConnection();
			Environment.SetEnvironmentVariable( "MELDANIX_DATA_DIR", oldDataDir_ );
			Directory.Delete( home_, true );
		}

		private class DeviceRecorder : EnumerationObserver
		{
			public readonly List<string> NewDevices = new List<string>();
			public readonly List<string> Alerts = new List<string>();
			/// <summary>
			/// Holds the flag the engine passed at the end of enumeration.
			/// </summary>
			public bool Complete;

			public override void handleNewDevice( Device device )
			{
				NewDevices.Add( device.name() );
			}

			public override void handleEnumerationComplete( bool enumerationDataAvailable )
			{
				Complete = enumerationDataAvailable;
			}

			public override void handleAlert( Alert alert )
			{
				// Recorded as "device: title", for example "Test DVD drive: Read test failed".
				Alerts.Add( alert.device().name() + ": " + alert.title() );
			}
		}

		private class ScriptRecorder : ScriptObserver
		{
			/// <summary>
			/// Set when the script reports its end, so a test can block until then.
			/// </summary>
			public readonly ManualResetEvent Finished = new ManualResetEvent( false );
			public readonly List<string> Events = new List<string>();

			public override void handleScriptStart( Script script )
			{
				Events.Add( "start" );
			}

			public override void handleScriptFinished( Script script )
			{
				Events.Add( "finished" );
				Finished.Set();
			}
		}

		private class TestRecorder : TestRunObserver
		{
			public readonly List<string> Events = new List<string>();

			public override void handleTestStart( TestRunInfo testRun )
			{
				Events.Add( "start" );
			}

			public override void handleTestPercentComplete( TestRunInfo testRun )
			{
				Events.Add( testRun.percentComplete() + "%" );
			}

			public override void handleTestFinished( TestRunInfo testRun )
			{
				// The result's text, for example "PASS", ends the sequence after the percent
				// steps.
				Events.Add( testRun.result().toString() );
			}
		}

		/// <summary>Answers every question of a test with the given button, as the UI's message box would.</summary>
		private class Answerer : MessageBox2Observer
		{
			private readonly MessageBox2_Returns answer_;
			public readonly List<string> Questions = new List<string>();

			public Answerer( MessageBox2_Returns answer )
			{
				answer_ = answer;
			}

			/// <summary>
			/// Records the question's message, then answers through an AnswerBox that shows
			/// nothing.
			/// </summary>
			public override bool createMessageBox2( MessageBox2Request request, string testRunGuid, uint uniqueId )
			{
				Questions.Add( request.getMessage() );
				return new AnswerBox( request, testRunGuid, uniqueId, answer_ ).display();
			}
		}

		private class AnswerBox : MessageBox2
		{
			private readonly MessageBox2_Returns answer_;

			public AnswerBox( MessageBox2Request request, string testRunGuid, uint uniqueId, MessageBox2_Returns answer ) : base( request, testRunGuid, uniqueId )
			{
				answer_ = answer;
			}

			/// <summary>
			/// Fills in the fixed answer as the result instead of showing a dialog, and reports
			/// that it was displayed.
			/// </summary>
			public override bool doDisplay()
			{
				MessageBox2Result result = new MessageBox2Result();
				result.returnValue = answer_;
				setResultData( result );
				return true;
			}
		}

		private static Device FirstDevice( DeviceCapability capability )
		{
			// The iterator starts at 0 and is passed by reference; only the first device of the
			// capability is taken.
			uint iterator = 0;
			return asapicsharp.iterateDevices( ref iterator, capability );
		}

		private static Script RunToEnd( Script script, ScriptRecorder recorder )
		{
			// The observer is registered before run, so the start event cannot be missed.
			script.registerScriptObserver( recorder );
			script.run();
			// Fails the test if the script has not finished within 10 seconds.
			Assert.True( recorder.Finished.WaitOne( 10000 ) );
			return script;
		}

		[Fact]
		public void EnumerationFindsTheDescribedDevicesAndTellsTheObserver()
		{
			DeviceRecorder recorder = new DeviceRecorder();
			asapicsharp.registerEnumerationObserver( recorder );
			try
			{
				Assert.True( asapicsharp.getEnumerationData() );
			}
			finally
			{
				// Unregistered in finally, so the observer does not stay registered if enumeration
				// throws.
				asapicsharp.unregisterEnumerationObserver( recorder );
			}

			Assert.True( recorder.Complete );
			Assert.Contains( "Test modem", recorder.NewDevices );
			Assert.Contains( "Test DVD drive", recorder.NewDevices );
			Assert.True( asapicsharp.isEnumerationComplete() );
			Device modem = FirstDevice( DeviceCapability.Modem() );
			Assert.Equal( "Test modem", modem.name() );
			Assert.Equal( "Dial test", modem.firstTest().localizedName() );
			Assert.Equal( modem.guid(), asapicsharp.deviceByGuid( modem.guid() ).guid() );
			// A System device is expected even though the description lists only a modem and a
			// drive.
			Assert.NotNull( asapicsharp.firstDevice( DeviceCapability.System() ) );
		}

		[Fact]
		public void ScriptRunPassesOnAGoodDeviceFailsOnAFaultyOneAndIsStored()
		{
			// Enumeration comes first so that the devices can be looked up.
			asapicsharp.getEnumerationData();
			Device modem = FirstDevice( DeviceCapability.Modem() );
			Device drive = FirstDevice( DeviceCapability.Optical() );
			Script script = new Script();
			script.setName( "engine test" );
			script.append( new TestRunSpec( modem, modem.firstTest() ) );
			script.append( new TestRunSpec( drive, drive.firstTest() ) );
			TestRecorder modemRun = new TestRecorder();
			// Progress is observed only for the first spec, the modem's dial test.
			script.testRunSpecAtIndex( 0 ).registerTestRunObserver( modemRun );
			ScriptRecorder recorder = new ScriptRecorder();

			RunToEnd( script, recorder );

			// The 0.1-second dial test reports four quarter steps before its result.
			Assert.Equal( new[] { "start", "25%", "50%", "75%", "100%", "PASS" }, modemRun.Events );
			Assert.Equal( new[] { "start", "finished" }, recorder.Events );
			Assert.True( script.multiPassTestRunAtIndex( 0 ).resultForPass( 0 ).operatorEquals( TestResult.PASS() ) );
			Assert.True( script.multiPassTestRunAtIndex( 1 ).resultForPass( 0 ).operatorEquals( TestResult.FAIL() ) );
			// One failed run makes the whole script fail.
			Assert.True( script.result().operatorEquals( TestResult.FAIL() ) );
			Assert.Equal( 100U, script.percentComplete() );

			ScriptLogList logs = new EventDataStore().scriptResults();
			// Exactly one stored log, because the data folder is new for this test.
			Assert.Equal( 1U, logs.size() );
			ScriptLog log = logs.get( 0 );
			Assert.Equal( "engine test", log.name() );
			Assert.True( log.result().operatorEquals( TestResult.FAIL() ) );
			Assert.Equal( 2U, log.testRunLogCount() );
			Assert.Equal( "Test DVD drive", log.testRunLogAtIndex( 1 ).deviceName() );
			Assert.True( log.testRunLogAtIndex( 1 ).result().operatorEquals( TestResult.FAIL() ) );
		}

		[Fact]
		public void LicenceCheckAlwaysRefusesWithAuthenticationFailed()
		{
			// Called twice to show that the refusal repeats and is not only on the first call.
			Assert.Throws<AuthenticationFailed>( () => asapicsharp.checkAuthentication() );
			Assert.Throws<AuthenticationFailed>( () => asapicsharp.checkAuthentication() );
		}

		[Fact]
		public void ScheduledHardwareCheckLeavesOutTestsThatAskTheUser()
		{
			asapicsharp.getEnumerationData();
			Script script = new Script();
			// Loads the scheduled script from the scripts folder beside the test binaries.
			script.loadFromFile( Path.Combine( AppDomain.CurrentDomain.BaseDirectory, "scripts", "backgroundmon.xml" ) );

			Assert.Equal( "hardwarescan", script.name() );
			List<string> tests = new List<string>();
			for ( uint i = 0; i < script.testRunSpecCount(); i++ )
			{
				tests.Add( script.testRunSpecAtIndex( i ).test().keyInModule() );
			}
			Assert.Contains( "modem.dial", tests );
			Assert.Contains( "optical.read", tests );
			// modem.line is the interactive test, and it must not be in the scheduled script.
			Assert.DoesNotContain( "modem.line", tests );
		}

		[Fact]
		public void FileThatIsNoScriptIsRefused()
		{
			string file = Path.Combine( home_, "SystemMap.xml" );
			File.WriteAllText( file, "<SystemMap/>" );
			// Well-formed XML with another root element is refused as not a script; the same file
			// cut short is refused as malformed.
			Assert.Throws<NotADiagnosticScript>( () => new Script().loadFromFile( file ) );
			File.WriteAllText( file, "<Script" );
			Assert.Throws<MalformedXmlDocument>( () => new Script().loadFromFile( file ) );
		}

		[Fact]
		public void InteractiveTestFailsWhenTheUserAnswersNo()
		{
			asapicsharp.getEnumerationData();
			Device modem = FirstDevice( DeviceCapability.Modem() );
			// firstTest moves to the first test, so nextTest below gives the second, the
			// interactive modem.line.
			modem.firstTest();
			Script script = new Script();
			script.append( new TestRunSpec( modem, modem.nextTest() ) );
			Answerer user = new Answerer( MessageBox2_Returns.MESSAGEBOX2_RETURN_NO );
			// Registered for the run and unregistered in finally, so that a failed run does not
			// leave it answering later.
			user.registerObserver();
			try
			{
				RunToEnd( script, new ScriptRecorder() );
			}
			finally
			{
				user.unregisterObserver();
			}

			// Exactly one question, with the prompt from the description.
			Assert.Equal( new[] { "Did it ring?" }, user.Questions );
			Assert.True( script.result().operatorEquals( TestResult.FAIL() ) );
		}

		[Fact]
		public void InteractiveTestIsSkippedWhenNobodyCanBeAsked()
		{
			asapicsharp.getEnumerationData();
			Device modem = FirstDevice( DeviceCapability.Modem() );
			// No answerer is registered here, so the interactive test has nobody to ask.
			modem.firstTest();
			Script script = new Script();
			script.append( new TestRunSpec( modem, modem.nextTest() ) );

			RunToEnd( script, new ScriptRecorder() );

			Assert.True( script.multiPassTestRunAtIndex( 0 ).resultForPass( 0 ).operatorEquals( TestResult.SKIPPED() ) );
		}

		[Fact]
		public void FailedTestRaisesAnAlertThatItsNextPassClears()
		{
			asapicsharp.getEnumerationData();
			Device drive = FirstDevice( DeviceCapability.Optical() );
			DeviceRecorder recorder = new DeviceRecorder();
			// Registered before the run so the failure's alert is recorded.
			asapicsharp.registerEnumerationObserver( recorder );
			try
			{
				Script script = new Script();
				script.append( new TestRunSpec( drive, drive.firstTest() ) );
				RunToEnd( script, new ScriptRecorder() );
			}
			finally
			{
				asapicsharp.unregisterEnumerationObserver( recorder );
			}

			Assert.Equal( new[] { "Test DVD drive: Read test failed" }, recorder.Alerts );
			Assert.Equal( 1U, asapicsharp.alerts().size() );
			Assert.Equal( 1U, new EventDataStore().alerts().size() );

			// Rewrites the description without the faulty mark; the drive found earlier is used
			// again below.
			File.WriteAllText( Path.Combine( home_, "machine.xml" ), Machine.Replace( "faulty='true'", "" ) );
			// Enumerates again over all capabilities after the description changed.
			asapicsharp.getEnumerationData( DeviceCapability.ALL(), true );
			Script again = new Script();
			again.append( new TestRunSpec( drive, drive.firstTest() ) );
			RunToEnd( again, new ScriptRecorder() );
			// The passing run of the same test is expected to clear the earlier alert.
			Assert.Equal( 0U, asapicsharp.alerts().size() );
		}

		[Fact]
		public void AbortedScriptLeavesItsLaterTestsNotStarted()
		{
			asapicsharp.getEnumerationData();
			Device modem = FirstDevice( DeviceCapability.Modem() );
			Script script = new Script();
			script.append( new TestRunSpec( modem, modem.firstTest() ) );
			script.append( new TestRunSpec( modem, modem.firstTest() ) );
			ScriptRecorder recorder = new ScriptRecorder();
			script.registerScriptObserver( recorder );

			// Abort is called right after run, while the 0.1-second dial test is still running, so
			// the second spec should never start.
			script.run();
			script.abort();

			Assert.True( recorder.Finished.WaitOne( 10000 ) );
			Assert.True( script.result().operatorEquals( TestResult.USERABORTED() ) );
			Assert.True( script.multiPassTestRunAtIndex( 1 ).resultForPass( 0 ).operatorEquals( TestResult.TESTNOTSTARTED() ) );
			// After the abort, the engine reports that no tests are running.
			Assert.False( asapicsharp.areTestsRunning() );
		}
	}
}
