/*
 * Tests of the system information pages, the system profiler and the scan history, run against a
 * machine with a modem and a sound card. The modem has one plain test and one benchmark that
 * writes ModemSpeedScore. The constructor writes machine.xml into a temporary home and opens the
 * engine connection there. The data folder variable is redirected under that home, where the
 * profile and run data these tests read is written. Redescribe rewrites the description and
 * enumerates again between profiles. Many page types are reached by name through reflection with
 * New, and their fields are read with Field.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using asapi;
using formsview.views.pages.sysinfo.treeview;
using formsview.views.pages.sysinfo.webbrowsercontent;
using meldanix.models.eventdatastore;
using meldanix.models.profiler;
using meldanix.models.sysinfo.page;
using meldanix.views.pages.actionitemview;
using meldanix.views.pages.advancedtools;
using Xunit;

namespace Meldanix.Tests
{
	/// <summary>
	/// System information, the system profile and the scan history, over the engine's machine
	/// as a machine description of the test's own in the engine's home folder describes it.
	/// </summary>
	public class SystemInformationTests : IDisposable
	{
		/// <summary>
		/// The customer attribute is what the locale test changes. The benchmark writes
		/// ModemSpeedScore, which the performance history test reads back.
		/// </summary>
		private const string Machine =
			"<Machine customer='first'>" +
			"<Module name='Test module'>" +
			"<Test key='modem.dial' name='Dial test' capability='Modem' seconds='0'/>" +
			"<Test key='modem.speed' type='benchmark' name='Modem speed' capability='Modem' property='ModemSpeedScore' seconds='0.1'/>" +
			"</Module>" +
			"<Device capability='Modem' name='Test modem'><Property key='Vendor' value='Acme'/></Device>" +
			"<Device capability='SoundCard' name='Test sound card'/>" +
			"</Machine>";

		/// <summary>
		/// The assembly holding Profiler, where New looks up page types by name.
		/// </summary>
		private static readonly Assembly Formsview = typeof( Profiler ).Assembly;

		private readonly string home_ = Path.Combine( Path.GetTempPath(), "sysinfo-" + Guid.NewGuid().ToString( "N" ) );
		private readonly string oldDataDir_ = Environment.GetEnvironmentVariable( "MELDANIX_DATA_DIR" );

		public SystemInformationTests()
		{
			Directory.CreateDirectory( home_ );
			Environment.SetEnvironmentVariable( "MELDANIX_DATA_DIR", Path.Combine( home_, "data" ) );
			Describe( home_, Machine );
			asapicsharp.openConnection( home_ );
			asapicsharp.getEnumerationData();
		}

		public void Dispose()
		{
			asapicsharp.closeConnection();
			Environment.SetEnvironmentVariable( "MELDANIX_DATA_DIR", oldDataDir_ );
			Directory.Delete( home_, true );
		}

		private static void Describe( string home, string machine )
		{
			Directory.CreateDirectory( home );
			File.WriteAllText( Path.Combine( home, "machine.xml" ), machine );
		}

		/// <summary>The machine as described now, read again.</summary>
		private void Redescribe( string machine )
		{
			Describe( home_, machine );
			// Enumerates again over all capabilities after the file changes, so a later profile
			// sees the new device set.
			asapicsharp.getEnumerationData( DeviceCapability.ALL(), true );
		}

		private static object New( string type, params object[] args )
		{
			// NonPublic lets non-public constructors be used. The true argument makes an unknown
			// type name throw.
			return Activator.CreateInstance( Formsview.GetType( type, true ), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, args, null );
		}

		private static T Field<T>( object o, string name )
		{
			// Reads only non-public instance fields declared on the object's runtime type.
			return (T)o.GetType().GetField( name, BindingFlags.Instance | BindingFlags.NonPublic ).GetValue( o );
		}

		private static Script RunModemTests()
		{
			uint at = 0;
			Device modem = asapicsharp.iterateDevices( ref at, DeviceCapability.Modem() );
			Script script = new Script();
			script.setName( "modem check" );
			script.append( new TestRunSpec( modem, modem.firstTest() ) );
			script.append( new TestRunSpec( modem, modem.firstBenchmark() ) );
			ManualResetEvent finished = new ManualResetEvent( false );
			Finished observer = new Finished( finished );
			script.registerScriptObserver( observer );
			script.run();
			Assert.True( finished.WaitOne( 10000 ) );
			return script;
		}

		private class Finished : ScriptObserver
		{
			private readonly ManualResetEvent finished_;

			public Finished( ManualResetEvent finished )
			{
				finished_ = finished;
			}

			public override void handleScriptFinished( Script script )
			{
				finished_.Set();
			}
		}

		[Fact]
		public void SystemInformationListsTheMachinesDevicesWithTheirProperties()
		{
			WebBrowserSysinfoControl page = new WebBrowserSysinfoControl();
			// The iterator fills the page through its handler before the HTML is read.
			new SysinfoPageIterator( page.SysinfoPageHandler ).Iterate();
			string html = page.GetHTML( false );

			Assert.Contains( "<h2>Modem</h2>", html );
			Assert.Contains( "<h3>Test modem</h3>", html );
			Assert.Contains( "<b>Vendor</b>:</td><td>Acme</td>", html );
			Assert.Contains( "<h3>Test sound card</h3>", html );
			// The machine itself appears as a heading under its computer name.
			Assert.Contains( "<h3>" + Environment.MachineName + "</h3>", html );
		}

		[Fact]
		public void ANamedPageListsOnlyItsDeviceTypes()
		{
			WebBrowserSysinfoControl page = new WebBrowserSysinfoControl();
			// Naming the page "sysinfo" limits it to its own device types: the sound card is
			// shown, the modem is not.
			new SysinfoPageIterator( page.SysinfoPageHandler, "sysinfo" ).Iterate();
			string html = page.GetHTML( false );

			Assert.Contains( "Test sound card", html );
			Assert.DoesNotContain( "Test modem", html );
		}

		[Fact]
		public void TheDetailedTreeHoldsEveryDeviceUnderTheRootWithItsProperties()
		{
			// The tree view is the control's first child, and its root node is the only top-level
			// node.
			TreeView tree = (TreeView)new DetailedSysinfoTreeControl().Controls[0];

			TreeNode root = tree.Nodes.Cast<TreeNode>().Single();
			TreeNode modem = root.Nodes.Cast<TreeNode>().Single( n => n.Text == "Modem: Test modem" );
			Assert.Equal( "Vendor: Acme", modem.Nodes[0].Text );
			Assert.Contains( "<li><b>Modem: Test modem</b><ul>", new CompleteSysinfoHTML().ToString() );
		}

		[Fact]
		public void ASecondProfileShowsTheDevicesChangedSinceTheFirstAndSavesToTheOfferedFile()
		{
			Profiler first = new Profiler();
			first.ProfileSystemAgainstLeastRecent( false );
			// With no earlier profile to compare against, the first one is marked as the original.
			Assert.True( first.OriginalProfile );

			// A webcam is added ahead of the modem and the sound card is dropped. The diff should
			// then show the webcam as added, the sound card as removed, and the unchanged modem in
			// neither.
			Redescribe( Machine.Replace( "<Device capability='Modem' name='Test modem'>", "<Device capability='Camera' name='Test webcam'/><Device capability='Modem' name='Test modem'>" )
				.Replace( "<Device capability='SoundCard' name='Test sound card'/>", "" ) );
			Profiler second = new Profiler();
			second.ProfileSystemAgainstLeastRecent( false );
			Assert.False( second.OriginalProfile );

			string report = New( "formsview.views.pages.profiler.ProfilerResultText", second ).ToString();
			// The text from "Added Devices" on is split at "Removed Devices": the part before it
			// holds the added devices, the rest the removed ones.
			string added = report.Substring( report.IndexOf( "Added Devices" ) );
			string removed = added.Substring( added.IndexOf( "Removed Devices" ) );
			Assert.Contains( "Test webcam", added.Replace( removed, "" ) );
			Assert.DoesNotContain( "Test modem", added.Replace( removed, "" ) );
			Assert.Contains( "Test sound card", removed );

			Control page = (Control)New( "formsview.views.pages.profiler.SystemProfilePage", second );
			// Added devices are listed as name, then colon, then capability.
			List<string> shownAdded = Field<TableLayoutPanel>( page, "newTablePanel" ).Controls.OfType<DeviceSysinfoTable>().Select( t => t.DeviceName ).ToList();
			Assert.Contains( "Test webcam: Camera", shownAdded );

			Forms.SaveTheOfferedFileIn( home_, name => name == "System Profile" );
			// OnClick is protected, so it is invoked by reflection to press Save. The offered name
			// "System Profile" is saved with an .html extension.
			typeof( Control ).GetMethod( "OnClick", BindingFlags.Instance | BindingFlags.NonPublic ).Invoke( Field<Control>( page, "saveButton" ), new object[] { EventArgs.Empty } );
			string saved = File.ReadAllText( Path.Combine( home_, "System Profile.html" ) );
			Assert.Contains( "<h1>System Profile</h1>", saved );
			Assert.Contains( "<h4 style=\"margin: .5em 0 0 0;\">Test webcam</h4>", saved );
		}

		[Fact]
		public void RestrictedToTheCurrentLocaleTheProfilesOfAnotherAreDropped()
		{
			// The first profile is taken under customer first. Then the connection is reopened on
			// another folder whose description names customer second.
			new Profiler().ProfileSystemAgainstLeastRecent( true );
			string other = Path.Combine( home_, "other" );
			Describe( other, Machine.Replace( "customer='first'", "customer='second'" ) );
			asapicsharp.openConnection( other );
			asapicsharp.getEnumerationData();

			Profiler profiler = new Profiler();
			profiler.ProfileSystemAgainstLeastRecent( true );

			// Restricted to the current locale, the first customer's profile is dropped, so this
			// profile is the original one and only one snapshot is left.
			Assert.True( profiler.OriginalProfile );
			SnapshotList kept = new SnapshotList();
			Assert.Equal( 1U, kept.size() );
			Assert.Equal( "second", kept.get( 0 ).locale().customer() );
		}

		[Fact]
		public void TheLoggedProfileDifferenceTellsHowEachDeviceChanged()
		{
			new Profiler().ProfileSystemAgainstLeastRecent( false );
			// Only the vendor value changes and the sound card is removed. The logged diff should
			// show one changed modem detail, one removed device and no Added key at all.
			Redescribe( Machine.Replace( "value='Acme'", "value='Acme Labs'" ).Replace( "<Device capability='SoundCard' name='Test sound card'/>", "" ) );
			new Profiler().ProfileSystemAgainstLeastRecent( false );

			ProfilerDiffLogList logged = new EventDataStore().profilerDiffs();
			List<ProfilerDiffLog> logs = new List<ProfilerDiffLog>();
			// The native list is copied by index into a managed list for the iterator.
			for ( uint i = 0; i < logged.size(); i++ )
			{
				logs.Add( logged.get( i ) );
			}
			ProfilerDiffLogHandler handler = new ProfilerDiffLogHandler( true, new List<string>(), null );
			new ProfilerDiffLogIterator( logs, handler, true ).Iterate();

			Change modem = handler.Changes[ChangeType.Changed].Single( c => c.DeviceName == "Test modem" );
			Assert.Equal( new[] { "Vendor: Acme -> Vendor: Acme Labs" }, modem.Details );
			Assert.Equal( "Test sound card", handler.Changes[ChangeType.Removed].Single().DeviceName );
			Assert.False( handler.Changes.ContainsKey( ChangeType.Added ) );
		}

		[Fact]
		public void AFinishedRunIsListedInTheScanHistoryWithItsTestResults()
		{
			RunModemTests();

			ScanHistoryReportPage page = new ScanHistoryReportPage( ScanHistoryReportPage.EntryPoint.NORMAL );

			Expander run = Forms.All( page ).OfType<Expander>().Single();
			// Only the script name and the separator are checked, so what follows does not affect
			// the test.
			Assert.StartsWith( "modem check   -   ", run.Text );
			List<string> lines = Forms.All( run ).OfType<Label>().Select( l => l.Text ).ToList();
			Assert.Contains( "Test modem: Dial test - " + TestResult.PASS().localizedName(), lines );
			Assert.Contains( "Test again", lines );
		}

		[Fact]
		public void ThePerformanceHistoryListsWhatTheBenchmarksMeasured()
		{
			RunModemTests();
			uint at = 0;
			// The expected score is read from the device after the run, so the check uses whatever
			// value the benchmark stored.
			string score = asapicsharp.iterateDevices( ref at, DeviceCapability.Modem() ).property( "ModemSpeedScore" ).value().toString();

			ScanHistoryReportPage page = new ScanHistoryReportPage( ScanHistoryReportPage.EntryPoint.Performance );

			List<string> lines = Forms.All( page ).OfType<Label>().Select( l => l.Text ).ToList();
			Assert.Contains( "Test modem: Modem speed = " + score, lines );
			// The performance view lists benchmark results only, so the plain dial test must not
			// appear.
			Assert.DoesNotContain( lines, l => l.Contains( "Dial test" ) );
		}
	}
}
