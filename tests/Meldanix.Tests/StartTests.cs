/*
 * Drives the real program start and its main window on a UI thread of its own, reaching past the
 * licence check through MainController.StartBehindLicenceCheck with a FormsViewController created
 * by reflection. StartBehindTheCheck queues a step that queues itself again until a readiness test
 * holds or 20 s pass, then runs the check on that thread and posts an ExitAction to the first open
 * form. Tests that depend on a skin style, or on state that outlives a start, run in a fresh
 * AppDomain through ShownInTheStyle, which passes the style in and the result out through the
 * domain's "style" and "shown" data slots. Registry values the tests set are deleted in finally
 * blocks.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Device = asapi.Device;
using DeviceCapability = asapi.DeviceCapability;
using Script = asapi.Script;
using TestRunSpec = asapi.TestRunSpec;
using meldanix.models.alerts;
using meldanix.controllers;
using meldanix.controllers.actions.utility;
using formsview.views.custom.controls.carecenter;
using meldanix.helpers.externalinterfaces;
using meldanix.interfaces;
using meldanix.models.properties;
using meldanix.models.scriptlet.external;
using meldanix.views.custom.controls;
using meldanix.views.custom.utilities;
using meldanix.views.layouts;
using meldanix.views.windows.main;
using Xunit;

namespace Meldanix.Tests
{
	/// <summary>
	/// The start of the main program. Its normal start ends at the engine's licence check, which
	/// always refuses; the tests of the main window begin behind it, where Start goes on.
	/// </summary>
	public class StartTests
	{
		/// <summary>
		/// The program's assembly; several of its types are looked up by name and created with
		/// non-public constructors.
		/// </summary>
		private static readonly Assembly Formsview = typeof( MainController ).Assembly;

		/// <summary>
		/// Starts the program behind the licence check with the view Program gives it, runs
		/// check on the UI thread once the UI loop runs, then quits.
		/// </summary>
		private static void StartBehindTheCheck( ThreadStart check )
		{
			// This overload treats the program as ready at once, so the check runs on the first
			// queued step.
			StartBehindTheCheck( new string[0], () => true, check );
		}

		/// <summary>
		/// As above, on that command line, with check run once the program, asked between its
		/// tasks for up to 20 s, is ready.
		/// </summary>
		private static void StartBehindTheCheck( string[] args, Func<bool> ready, ThreadStart check )
		{
			Forms.OnOwnThread( delegate {
				MainController.BackgroundStart( args );
				// The view controller type is looked up by name and built through a non-public
				// constructor before the start, so the start finds a view to use.
				MainController.Instance.ViewController = (IViewController)Activator.CreateInstance( Formsview.GetType( "formsview.FormsViewController" ), true );
				// The deadline counts from when the step is built, not from the first time it
				// runs.
				DateTime end = DateTime.Now.AddSeconds( 20 );
				// The step must exist as a variable before its body can queue it again.
				ExecuteOperationDelegate step = null;
				step = delegate {
					// While the program is not ready and time remains, the step queues itself
					// behind the program's other tasks; once the deadline passes, the check runs
					// anyway and asserts on whatever it finds.
					if ( !ready() && DateTime.Now < end )
					{
						MainController.Instance.QueueAsynchronousProcess( step );
						return;
					}
					try
					{
						check();
					}
					finally
					{
						// The tasks queued behind this one still find the window open, unless the
						// check closed it.
						if ( Application.OpenForms.Count > 0 )
						{
							// BeginInvoke puts the exit on the form's message queue instead of
							// running it inside this step.
							Application.OpenForms[0].BeginInvoke( new MethodInvoker( delegate {
								MainController.Instance.ActionManager.Execute( new ExitAction( false ) );
							} ) );
						}
					}
				};
				// The step is queued before the start is called, so it is already waiting when the
				// program begins taking its tasks.
				MainController.Instance.QueueAsynchronousProcess( step );
				MainController.Instance.StartBehindLicenceCheck();
			} );
		}

		/// <summary>
		/// Executes the program's page action of that name (in formsview.controllers.actions.pagenav).
		/// </summary>
		private static void ExecutePageAction( string name )
		{
			// The page actions are created through their non-public parameterless constructors.
			MainController.Instance.ActionManager.Execute( (PelviMex.Actions.IAction)Activator.CreateInstance( Formsview.GetType( "formsview.controllers.actions.pagenav." + name ), true ) );
		}

		/// <summary>A script of the first test of the first device of the capability.</summary>
		private static Script FirstTestOf( DeviceCapability capability )
		{
			uint iterator = 0;
			// An iterator of 0 starts the enumeration, so this is the first device with the
			// capability.
			Device device = asapi.asapicsharp.iterateDevices( ref iterator, capability );
			Script script = new Script();
			script.append( new TestRunSpec( device, device.firstTest() ) );
			return script;
		}

		internal static Control Page()
		{
			// The first open form is taken as the main window, and the page is its layout's page
			// panel.
			IMainWindow window = (IMainWindow)Application.OpenForms[0];
			return ( (ILayout)window.Layout ).PagePanelControl;
		}

		[Fact]
		public void ANormalStartShowsTheLicenceMessageAndEndsWithAuthenticationFailed()
		{
			string caption = null;
			Assert.Throws<AuthenticationFailed>( delegate {
				Forms.OnOwnThread( delegate {
					// Every 200 ms the timer records the caption of the first open form and closes
					// it; the break stops after that one form.
					using ( var closer = new System.Windows.Forms.Timer { Interval = 200 } )
					{
						closer.Tick += delegate {
							foreach ( Form form in Application.OpenForms )
							{
								caption = form.Text;
								form.Close();
								break;
							}
						};
						closer.Start();
						// Main makes the program's folder the current one.
						string directory = Environment.CurrentDirectory;
						try
						{
							Formsview.EntryPoint.Invoke( null, new object[] { new string[0] } );
						}
						catch ( TargetInvocationException e )
						{
							// The exception thrown by Main arrives wrapped by reflection, so it is
							// rethrown unwrapped with its stack, which lets Assert.Throws see
							// AuthenticationFailed.
							ExceptionDispatchInfo.Capture( e.InnerException ).Throw();
						}
						finally
						{
							Environment.CurrentDirectory = directory;
						}
					}
				} );
			} );
			// The expected caption is the localized string of that key, not a literal.
			Assert.Equal( MeldanixLocalization.GetString( "TestResult.-4" ), caption );
			Assert.True( MainController.Instance.ExitInitiated );
		}

		[Fact]
		public void ClosingTheMainWindowDuringATestEndsTheAbortedRunBeforeTheWindowsGo()
		{
			Script script = null;
			string left = null;
			// On the first readiness call, the script-running page is shown for a memory test; the
			// program counts as ready only once the engine reports tests running.
			StartBehindTheCheck( new string[0], delegate {
				if ( script == null )
				{
					script = FirstTestOf( DeviceCapability.Memory() );
					MainController.Instance.ActionManager.Execute( (PelviMex.Actions.IAction)Activator.CreateInstance( Formsview.GetType( "formsview.controllers.actions.pagenav.ShowScriptRunningPage" ), script ) );
				}
				return asapi.asapicsharp.areTestsRunning();
			}, delegate {
				// The close box: the window's FormClosing exits, aborting the running tests; the run
				// has ended and told the pages before the windows go.
				Application.OpenForms[0].Close();
				// This is read right after Close, so it reports what the close left behind:
				// windows open, whether tests are still running, and the script's result.
				left = Application.OpenForms.Count + " windows, running " + asapi.asapicsharp.areTestsRunning() + ", " + script.result().toString();
			} );
			Assert.Equal( "0 windows, running False, USERABORTED", left );
		}

		[Fact]
		public void TheStartBehindTheCheckShowsTheMainWindowOfTheDefaultSkinWithTheHomePage()
		{
			string window = null, page = null, action = null;
			int history = 0;
			StartBehindTheCheck( delegate {
				window = Application.OpenForms[0].GetType().FullName;
				page = Page().GetType().FullName;
				action = MainController.Instance.ActionManager.CurrentAction.GetType().Name;
				// A start on the home page leaves exactly one entry in the page history.
				history = MainController.Instance.ActionManager.PageHistory.Count;
			} );
			Assert.Equal( "formsview.views.windows.main.MainWindow", window );
			Assert.Equal( "formsview.views.pages.home.HomePage", page );
			Assert.Equal( "ShowHomePage", action );
			Assert.Equal( 1, history );
		}

		[Fact]
		public void TheClassicHeadersFindListsTheMachinesTestableDeviceTypes()
		{
			string[] listed = null, testable = null;
			StartBehindTheCheck( delegate {
				ILayout layout = (ILayout)( (IMainWindow)Application.OpenForms[0] ).Layout;
				ComboBox types = (ComboBox)layout.HeaderPanelControl.Controls.Find( "deviceTypeCombo", true ).Single();
				listed = types.Items.Cast<object>().Select( item => item.ToString() ).ToArray();
				// The expected list is the distinct localized device type descriptions of the
				// enumerated hardware, in sorted order, so the combo box must match both content
				// and order.
				testable = MainController.Instance.EnumerationManager.GetHardwareDevices().Select( d => d.deviceType().localizedDescription() ).Distinct().OrderBy( t => t ).ToArray();
			} );
			// At least the optical type must be listed.
			Assert.Contains( DeviceCapability.Optical().localizedDescription(), listed );
			Assert.Equal( testable, listed );
		}

		[Theory]
		[InlineData( "LTTLite", "LttLiteWindow LttLiteHeader LttLiteLinkPanel - LttLiteHomePage" )]
		[InlineData( "SystemTools", "BorderlessWindow SystemToolsHeader - SystemToolsFooter SystemToolsHomePage" )]
		[InlineData( "CarePack", "MainWindow LttLiteHeader TabbedLinkPanel CareCenterFooter CareCenterHomePage" )]
		[InlineData( "CarePackHDD", "MainWindow LttLiteHeader TabbedLinkPanel CareCenterFooterHDD HardDriveLandingPage" )]
		[InlineData( "Veldarex", "SkinnableWindow TouchHeader - TouchFooter TouchHomePage" )]
		public void EachSkinBuildsItsOwnWindowHeaderLinkPanelAndFooterAndShowsItsHomePageFirst( string style, string parts )
		{
			// Parts are the type names of the window, header, link panel, footer and page, with
			// "-" for an absent panel; for example, LTTLite has no footer.
			Assert.Equal( parts, ShownInTheStyle( style, ShowTheSkin ) );
		}

		[Fact]
		public void TheLttLiteLayoutDrawsTheBackgroundItIsGivenBehindTheHomePage()
		{
			// The pixel colour comes back as an ARGB integer in text so it can cross the domain
			// boundary.
			Assert.Equal( System.Drawing.Color.Red.ToArgb().ToString(), ShownInTheStyle( "LTTLite", DrawTheLayoutOverARedBackground ) );
		}

		[Fact]
		public void TheVeldaRexStylesHomePageOffersTheBenchmarksAndTheScriptEditorAndOpensTheBenchmarks()
		{
			// The expected text joins the home page's titles, then names the page shown after the
			// benchmarks click.
			Assert.Equal( "Full System Test, Custom Test Script, Benchmarks: BenchmarksPage", ShownInTheStyle( "VeldaRex", OpenTheBenchmarksFromTheHomePage ) );
		}

		[Fact]
		public void TheCarePackStylesSystemHealthPageKeepsTheTabsAndTheFooter()
		{
			// These are the link panel's and footer's visibilities, in that order.
			Assert.Equal( "Visible Visible", ShownInTheStyle( "CarePack", ShowTheSystemHealthPage ) );
		}

		[Theory]
		[InlineData( "CarePack" )]
		[InlineData( "CarePackHDD" )]
		public void TheCarePackStylesHeaderShowsNoDesignerPlaceholder( string style )
		{
			// An empty string means no visible header control still shows its own name as its
			// text.
			Assert.Equal( "", ShownInTheStyle( style, ShowTheHeadersPlaceholders ) );
		}

		[Fact]
		public void TheCarePackHomesSummaryBoxLeavesItsAlertsBannerClear()
		{
			// False means the summary box's bounds do not intersect the alerts banner's bounds.
			Assert.Equal( "False", ShownInTheStyle( "CarePack", ShowTheHomesSummaryOverItsBanner ) );
		}

		/// <summary>
		/// What start, run in the style, shows. A start of its own, as each run of the program
		/// has: the skins' panels stay subscribed to the managers that would outlive a start.
		/// </summary>
		internal static object ShownInTheStyle( string style, CrossAppDomainDelegate start )
		{
			// The new domain reuses this domain's setup, so it loads the same assemblies; start
			// must be a static method, since it runs in that domain and can reach back only
			// through the data slots.
			AppDomain run = AppDomain.CreateDomain( style, null, AppDomain.CurrentDomain.SetupInformation );
			try
			{
				run.SetData( "style", style );
				run.DoCallBack( start );
				// Null if the start never set "shown"; the domain is unloaded in every case.
				return run.GetData( "shown" );
			}
			finally
			{
				AppDomain.Unload( run );
			}
		}

		private static void ShowTheSkin()
		{
			StartInTheStyle( delegate {
				ILayout layout = (ILayout)( (IMainWindow)Application.OpenForms[0] ).Layout;
				// A CareCenterPage wraps the real page, so its first child is reported instead.
				Control page = Page() is CareCenterPage ? Page().Controls[0] : Page();
				return string.Join( " ", new Control[] { Application.OpenForms[0], layout.HeaderPanelControl, layout.LinkPanelControl, layout.FooterPanelControl, page }
					.Select( c => c == null ? "-" : c.GetType().Name ) );
			} );
		}

		private static void DrawTheLayoutOverARedBackground()
		{
			StartInTheStyle( delegate {
				Control layout = (Control)( (IMainWindow)Application.OpenForms[0] ).Layout;
				using ( System.Drawing.Bitmap red = new System.Drawing.Bitmap( layout.Width, layout.Height ) )
				using ( System.Drawing.Bitmap drawn = new System.Drawing.Bitmap( layout.Width, layout.Height ) )
				{
					using ( System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage( red ) )
					{
						graphics.Clear( System.Drawing.Color.Red );
					}
					( (ILayout)layout ).BackgroundImage = red;
					layout.DrawToBitmap( drawn, new System.Drawing.Rectangle( 0, 0, layout.Width, layout.Height ) );
					// The page keeps a margin at the bottom, where the layout itself shows.
					return drawn.GetPixel( layout.Width / 2, layout.Height - 5 ).ToArgb().ToString();
				}
			} );
		}

		private static void OpenTheBenchmarksFromTheHomePage()
		{
			StartInTheStyle( delegate {
				string titles = string.Join( ", ", Forms.All( Page() ).Where( c => c.Name == "title" ).Select( c => c.Text ) );
				// The last control named buttonPanel is taken to be the benchmarks button.
				Control benchmarks = Forms.All( Page() ).Last( c => c.Name == "buttonPanel" );
				// OnClick is protected, so it is raised through reflection; the page type read
				// afterwards shows where the click led.
				typeof( Control ).GetMethod( "OnClick", BindingFlags.Instance | BindingFlags.NonPublic ).Invoke( benchmarks, new object[] { EventArgs.Empty } );
				return titles + ": " + Page().GetType().Name;
			} );
		}

		private static void ShowTheSystemHealthPage()
		{
			StartInTheStyle( delegate {
				ExecutePageAction( "ShowSystemHealthPage" );
				ILayout layout = (ILayout)( (IMainWindow)Application.OpenForms[0] ).Layout;
				return layout.LinkPanelVisibility + " " + layout.FooterVisibility;
			} );
		}

		private static void ShowTheHomesSummaryOverItsBanner()
		{
			StartInTheStyle( delegate {
				Control[] controls = Forms.All( Page() ).ToArray();
				return controls.Single( c => c.Name == "systemSummaryBox" ).Bounds.IntersectsWith( controls.Single( c => c.Name == "alertsBanner1" ).Bounds ).ToString();
			} );
		}

		private static void ShowTheHeadersPlaceholders()
		{
			StartInTheStyle( delegate {
				ILayout layout = (ILayout)( (IMainWindow)Application.OpenForms[0] ).Layout;
				// A control whose Text equals its Name still carries the text a designer gives by
				// default.
				return string.Join( " ", Forms.All( layout.HeaderPanelControl ).Where( c => c.Visible && c.Text == c.Name ).Select( c => c.Name ) );
			} );
		}

		internal static void StartInTheStyle( Func<string> shown )
		{
			// The style arrives through the domain's data and is stored as a value under
			// Setting.REGISTRY_KEY, which the finally block deletes so later starts get the
			// default style.
			AppSetting.MAIN_PAGE_STYLE.StringValue = (string)AppDomain.CurrentDomain.GetData( "style" );
			try
			{
				StartBehindTheCheck( delegate {
					// Whatever shown returns is left in the domain's data for ShownInTheStyle to
					// read.
					AppDomain.CurrentDomain.SetData( "shown", shown() );
				} );
			}
			finally
			{
				using ( Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey( Setting.REGISTRY_KEY, true ) )
				{
					key.DeleteValue( AppSetting.MAIN_PAGE_STYLE.Name );
				}
			}
		}

		[Fact]
		public void WithAnAutomationClientAStartInLttLiteThenSystemHealthPublishesThePillarsAndThePagesExpandersWithTheirActions()
		{
			// GAPI looks for its client once, so the client comes before a start of its own.
			AppDomain run = AppDomain.CreateDomain( "gapi", null, AppDomain.CurrentDomain.SetupInformation );
			try
			{
				run.DoCallBack( StartInLttLiteWithTheClientThenShowSystemHealth );
				string[] published = (string[])run.GetData( "published" );
				// The common prefix of the page actions expected in the published entries.
				string actions = "Reflection,formsview.exe,formsview.controllers.actions.pagenav.";
				Assert.Contains( "LttPillarButton:systemHealthPictureBox Page," + actions + "ShowSystemHealthPage()", published );
				Assert.Contains( "SmartLinkLabel:settingsLink Page," + actions + "ShowApplicationSettingsPage()", published );
				// Expand links and expanders publish a subpage action whose arguments appear as
				// ???.
				Assert.Contains( "SmartLinkLabel:expandLink Subpage,Reflection,formsview.exe,meldanix.controllers.actions.pagenav.SubpageSimple(???)", published );
				Assert.Contains( "ScriptletExpander:HealthMemory Subpage,Reflection,formsview.exe,meldanix.controllers.actions.pagenav.SubpageSimple(???)", published );
			}
			finally
			{
				AppDomain.Unload( run );
			}
		}

		private static void StartInLttLiteWithTheClientThenShowSystemHealth()
		{
			AppSetting.MAIN_PAGE_STYLE.StringValue = "LTTLite";
			// The client connects before the start, since it is looked up once.
			meldanix.gapi.Provider.Connect();
			// An element counts as published when its id contains the given text.
			Func<string, bool> published = name => meldanix.gapi.Provider.Elements.Keys.Any( id => id.Contains( name ) );
			// The flag keeps the system health page from being executed again on later readiness
			// calls.
			bool shown = false;
			try
			{
				// The page is shown once the pillars are published, and read once its expander is.
				StartBehindTheCheck( new string[0], delegate {
					if ( !shown && published( "systemHealthPictureBox" ) )
					{
						shown = true;
						ExecutePageAction( "ShowSystemHealthPage" );
					}
					return published( "ScriptletExpander:" );
				}, delegate {
					// Expand all, whose expanders' updates end after it, goes on as well.
					SmartLinkLabel expandAll = Forms.All( Page() ).OfType<SmartLinkLabel>().Single( l => l.Name == "expandLink" );
					// OnLinkClicked is protected, so the expand-all click is raised through
					// reflection.
					typeof( SmartLinkLabel ).GetMethod( "OnLinkClicked", BindingFlags.Instance | BindingFlags.NonPublic ).Invoke( expandAll, new object[] { new LinkLabelLinkClickedEventArgs( null ) } );
					// Each entry is the part of the element's Id after its last '/', a space, then
					// its trimmed actions.
					AppDomain.CurrentDomain.SetData( "published", meldanix.gapi.Provider.Elements.Values
						.Select( e => e.Id.Substring( e.Id.LastIndexOf( '/' ) + 1 ) + " " + e.Actions.Trim() ).ToArray() );
				} );
			}
			finally
			{
				using ( Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey( Setting.REGISTRY_KEY, true ) )
				{
					key.DeleteValue( AppSetting.MAIN_PAGE_STYLE.Name );
				}
			}
		}

		[Fact]
		public void AnAlertTheEngineRaisesWhenATestFailsIsListedOnTheAlertsPage()
		{
			string[] titles = null;
			Script script = null;
			// The first time the started program is asked, it runs the faulty drive's test; it is
			// ready once the alerts cache holds the engine's alert.
			StartBehindTheCheck( new string[0], delegate {
				if ( script == null )
				{
					// The test is run once, on the first readiness call; the program is ready when
					// the engine's alert reaches the cache.
					script = FirstTestOf( DeviceCapability.Optical() );
					script.run();
				}
				return AlertsCache.Instance.EngineAlerts.Count > 0;
			}, delegate {
				ExecutePageAction( "ShowAlertsPage" );
				titles = Forms.All( Page() ).OfType<CollapsableTitledControl>().Select( c => c.Title ).ToArray();
			} );
			Assert.Contains( "Read test failed", titles );
		}

		[Fact]
		public void TheClassicHomesAlertsControlCountsTheAlertsItsLinkOpens()
		{
			string count = null;
			// Starts at -1 so a check that never ran is told apart from an empty list.
			int listed = -1;
			StartBehindTheCheck( new string[0], () => AlertsCache.Instance.Alerts.Count > 0, delegate {
				LinkLabel link = Forms.All( Page() ).OfType<AlertHomepageControl>().Single().Controls.OfType<LinkLabel>().Single();
				count = link.Text;
				// Clicking the link through reflection opens the alerts page, whose titled
				// controls are then counted.
				typeof( LinkLabel ).GetMethod( "OnLinkClicked", BindingFlags.Instance | BindingFlags.NonPublic ).Invoke( link, new object[] { new LinkLabelLinkClickedEventArgs( null ) } );
				listed = Forms.All( Page() ).OfType<CollapsableTitledControl>().Count();
			} );
			Assert.NotEqual( 0, listed );
			// The link's text is the alerts page title followed by the count, for example "title
			// (3)" when three controls are listed.
			Assert.Equal( MeldanixLocalization.GetString( "DeviceAlertsPage.title" ) + " (" + listed + ")", count );
		}

		[Fact]
		public void AHomePageBuiltAfterTheActionItemsLoadedEnablesItsButtons()
		{
			// A start of its own: the scriptlet loader outlives a start, and one that ended while
			// the action items ran leaves them loading.
			Assert.Equal( true, ShownInTheStyle( "Formsview", BuildTheHomePageOnceTheActionItemsLoaded ) );
		}

		private static void BuildTheHomePageOnceTheActionItemsLoaded()
		{
			// The program is ready only when both action item categories report complete, so the
			// page below is built after they loaded.
			StartBehindTheCheck( new string[0], () => MainController.Instance.ScriptletLoader.IsCategoryComplete( meldanix.models.scriptlet.Category.HealthActionItem ) &&
				MainController.Instance.ScriptletLoader.IsCategoryComplete( meldanix.models.scriptlet.Category.SecurityActionItem ), delegate {
				Type type = Formsview.GetType( "formsview.views.pages.home.carecenter.CareCenterHomePage" );
				using ( Control page = (Control)Activator.CreateInstance( type, true ) )
				{
					// systemHealthButton is a private field, read by reflection; the page is
					// disposed once its Enabled value is stored.
					AppDomain.CurrentDomain.SetData( "shown", ( (Control)type.GetField( "systemHealthButton", BindingFlags.Instance | BindingFlags.NonPublic ).GetValue( page ) ).Enabled );
				}
			} );
		}

		[Fact]
		public void TheScheduledScanRunsItsScriptUnattendedAndSavesItsResultAsTheMostRecentHardwareScan()
		{
			string folder = Path.Combine( Path.GetTempPath(), "scheduled-" + Guid.NewGuid().ToString( "N" ) );
			string script = Path.Combine( folder, "hardwarescan.xml" );
			string results = Path.Combine( folder, "results" );
			Directory.CreateDirectory( folder );
			// A one-pass script that runs the memory tests.
			File.WriteAllText( script, "<Script name='hardwarescan' passes='1'><TestSet><DeviceMatch capabilities='Memory'/></TestSet></Script>" );
			// The results folder is not created here, so it appears only when the scan saves its
			// result, which is what the readiness test waits for.
			AppSetting.AUTOSAVE_FILE_LOCATION.StringValue = results;
			// The earlier value, possibly null, is kept; setting null back in finally removes the
			// variable again.
			string dataDir = Environment.GetEnvironmentVariable( "MELDANIX_DATA_DIR" );
			Environment.SetEnvironmentVariable( "MELDANIX_DATA_DIR", folder );
			string action = null;
			string scan = null;
			XmlDocument saved = new XmlDocument();
			try
			{
				// The command line makes the start run the script with background monitoring, as a
				// scheduled scan does.
				StartBehindTheCheck( new[] { "-backgroundmon", "-runscript", script }, () => Directory.Exists( results ), delegate {
					action = MainController.Instance.ActionManager.CurrentAction.GetType().Name;
					scan = EventDataStoreStorage.Get.GetMostRecentHardwareScan().result().toString();
				} );
				// Exactly one saved file is expected in the results folder.
				saved.Load( Directory.GetFiles( results ).Single() );
			}
			finally
			{
				Environment.SetEnvironmentVariable( "MELDANIX_DATA_DIR", dataDir );
				using ( Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey( Setting.REGISTRY_KEY, true ) )
				{
					// AUTOSAVE_FILE_LOCATION was stored under Setting.REGISTRY_KEY, so its value
					// is deleted there.
					key.DeleteValue( AppSetting.AUTOSAVE_FILE_LOCATION.Name );
				}
				Directory.Delete( folder, true );
			}
			Assert.Equal( "ShowScriptResultsPage", action );
			Assert.Equal( "PASS", scan );
			Assert.Equal( "PASS", saved.DocumentElement.GetAttribute( "result" ) );
			Assert.Equal( "Memory", ( (XmlElement)saved.SelectSingleNode( "/Script/TestRun" ) ).GetAttribute( "capability" ) );
		}

		[Fact]
		public void AToolsLinkOfTheAdvancedToolsPageStartsItsWindowsTool()
		{
			StartBehindTheCheck( delegate {
				ExecutePageAction( "ShowAdvancedToolsPage" );
				Control link = Forms.All( Page() ).Single( c => c.Text == "- Device Manager" );
				// OnClick is protected, so it is raised through reflection on the link whose text
				// is "- Device Manager".
				typeof( Control ).GetMethod( "OnClick", BindingFlags.Instance | BindingFlags.NonPublic ).Invoke( link, new object[] { EventArgs.Empty } );
			} );
			// WindowsPrograms.Started is expected to hold the command line that was started.
			Assert.Contains( "mmc.exe devmgmt.msc", meldanix.stubs.windowstools.WindowsPrograms.Started );
		}

		[Fact]
		public void APageActionChangesThePageAndGoingBackReturnsToThePageBefore()
		{
			Type home = null, back = null;
			Control shown = null;
			string[] shownParts = null;
			int historyAfterAction = 0, historyAfterBack = 0;
			StartBehindTheCheck( delegate {
				home = Page().GetType();
				ActionFactoryInterface factory = (ActionFactoryInterface)MainController.Instance.ViewController.ActionFactory;
				// Executing a page action adds a page history entry, making two with the home
				// page.
				MainController.Instance.ActionManager.Execute( factory.CreateShowSupportPage() );
				shown = Page();
				shownParts = shown.Controls.Cast<Control>().Select( c => c.GetType().FullName ).ToArray();
				historyAfterAction = MainController.Instance.ActionManager.PageHistory.Count;

				// Going back removes that entry and shows the home page type again.
				MainController.Instance.ActionManager.PageHistory.GotoPreviousPage();
				back = Page().GetType();
				historyAfterBack = MainController.Instance.ActionManager.PageHistory.Count;
			} );
			// The support page is wrapped in a CareCenterPage, so it is looked for among the
			// wrapper's children.
			Assert.IsType<CareCenterPage>( shown );
			Assert.Contains( "formsview.views.pages.support.SupportPage", shownParts );
			Assert.Equal( 2, historyAfterAction );
			Assert.Equal( "formsview.views.pages.home.HomePage", home.FullName );
			Assert.Equal( home, back );
			Assert.Equal( 1, historyAfterBack );
		}

		[Fact]
		public void ALinkPanelButtonOpensItsPage()
		{
			Type shown = null;
			string action = null;
			StartBehindTheCheck( delegate {
				ActionFactoryInterface factory = (ActionFactoryInterface)MainController.Instance.ViewController.ActionFactory;
				MainController.Instance.ActionManager.Execute( factory.CreateShowSupportPage() );
				ILayout layout = (ILayout)( (IMainWindow)Application.OpenForms[0] ).Layout;
				Button home = (Button)layout.LinkPanelControl.Controls.Find( "home", true ).Single();
				// PerformClick raises the button's click as a user's click would, taking the
				// support page back to home.
				home.PerformClick();
				shown = Page().GetType();
				action = MainController.Instance.ActionManager.CurrentAction.GetType().Name;
			} );
			Assert.Equal( "formsview.views.pages.home.HomePage", shown.FullName );
			Assert.Equal( "ShowHomePage", action );
		}

		[Fact]
		public void TheLinkPanelShowsOnlyTheEnabledButtonsAndNoNewsInTheHddStyle()
		{
			string[] names;
			// The setting enables three buttons; the panel built below leaves out news even though
			// it is enabled.
			AppSetting.LINKPANEL_ENABLED_BUTTONS.StringValue = "home,newsandinformation,settings";
			try
			{
				// The LinkPanel is built directly through its public constructor with the argument
				// true; no start is needed.
				Control panel = (Control)Activator.CreateInstance( Formsview.GetType( "formsview.views.panels.LinkPanel" ), new object[] { true } );
				// The buttons are the children of the panel's first control.
				names = panel.Controls[0].Controls.Cast<Control>().Select( c => c.Name ).ToArray();
			}
			finally
			{
				using ( Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey( Setting.REGISTRY_KEY, true ) )
				{
					// The enabled-buttons value is deleted whether or not the panel could be
					// built.
					key.DeleteValue( AppSetting.LINKPANEL_ENABLED_BUTTONS.Name );
				}
			}
			Assert.Equal( new[] { "home", "settings" }, names );
		}
	}
}
