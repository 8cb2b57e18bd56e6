using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Threading;
using System.Windows.Forms;
using meldanix.helpers.externalinterfaces;
using meldanix.models.properties;
using meldanix.models.scriptlet;
using meldanix.models.scriptlet.actions;
using meldanix.models.scriptlet.external;
using meldanix.models.scriptlet.loader;
using meldanix.models.scriptlet.views;
using meldanix.stubs.browser;
using meldanix.views.custom.controls;
using Meldanix.DataStore;
using Microsoft.Win32;
using PelviMex.AddOn;
using Xunit;

namespace Meldanix.Tests
{
	/// <summary>
	/// The scriptlets as the program loads, runs and shows them, behind the start: the test
	/// stands in for the main controller (one thread, whose queue it runs) and makes the
	/// scriptlet folders in a folder of its own.
	/// </summary>
	public class ScriptletTests : IDisposable
	{
		/// <summary>
		/// The "N" format gives 32 hex digits without hyphens, so each test instance gets a folder
		/// no other run shares.
		/// </summary>
		private readonly string folder_ = Path.Combine( Path.GetTempPath(), "scriptlets-" + Guid.NewGuid().ToString( "N" ) );
		/// <summary>
		/// The current directory and the store path are process-wide, so they are saved here for
		/// Dispose to put back.
		/// </summary>
		private readonly string oldDirectory_ = Environment.CurrentDirectory;
		private readonly string oldStorePath_ = DataStoreSettings.appStateDataStoreFilePath();
		/// <summary>
		/// Installed as the main controller in the constructor; the tests pump it so that queued
		/// scriptlet work runs on this one thread.
		/// </summary>
		private readonly MainThread main_ = new MainThread();

		public ScriptletTests()
		{
			Directory.CreateDirectory( folder_ );
			// The scriptlet files are written under folder_\scriptlets and nothing else names that
			// folder to the loader, so it becomes the current directory for the loads.
			Environment.CurrentDirectory = folder_;
			DataStoreSettings.setAppStateDataStorePath( Path.Combine( folder_, "appstate.xml" ) );
			MainControllerStorage.Set( main_ );
			LocalizationStorage.Set( new Localization() );
			// With answer true, every bool setting this proxy is asked for reads true, string
			// settings read null (answer_ is not a string), and other value types read their
			// default.
			TelrivoSettingsStorage.Set( (TelrivoSettingsInterface)new Recorder( typeof( TelrivoSettingsInterface ), true ).GetTransparentProxy() );
			ActionFactoryManager.Set( (ActionFactoryInterface)Pages.GetTransparentProxy() );
			RegistryReaderStorage.Set( new RegistryReader() );
		}

		public void Dispose()
		{
			main_.Dispose();
			Environment.CurrentDirectory = oldDirectory_;
			DataStoreSettings.setAppStateDataStorePath( oldStorePath_ );
			Directory.Delete( folder_, true );
		}

		[Fact]
		public void LoaderHandsOnOnlyTriggeredScriptletsWithAPriority()
		{
			// The trigger and priority scripts decide the result: trigger true with priority 2 is
			// kept, no trigger with priority 1 is kept, trigger false is dropped, and priority 0
			// is dropped.
			WriteScriptlet( "news", "shown", "<trigger>return 1 + 1 == 2;</trigger><priority>return 2;</priority>" );
			WriteScriptlet( "news", "alsoshown", "<priority>return 1;</priority>" );
			WriteScriptlet( "news", "untriggered", "<trigger>return false;</trigger>" );
			WriteScriptlet( "news", "unwanted", "<priority>return 0;</priority>" );

			List<string> names = Load( Category.NewsAndInformation );

			// The expected order puts the priority 2 scriptlet before the priority 1 one.
			Assert.Equal( new[] { "shown", "alsoshown" }, names.ToArray() );
			Assert.True( ScriptletLoader.Instance.IsCategoryComplete( Category.NewsAndInformation ) );
			// The priority script's return value of 2 comes back as the double 2.0.
			Assert.Equal( 2.0, ScriptletLoader.Instance.GetLoadedScriptlet( "shown" ).Priority );
		}

		[Fact]
		public void LoaderSkipsAMalformedFile()
		{
			// An empty content still yields a loadable scriptlet; the second file stops inside
			// unclosed tags, so it is not valid XML.
			WriteScriptlet( "diags", "good", "" );
			File.WriteAllText( Path.Combine( folder_, "scriptlets", "diags", "broken.xml" ), "<scriptlet name=\"broken\"><check>" );

			Assert.Equal( new[] { "good" }, Load( Category.Diagnostics ).ToArray() );
			Assert.Null( ScriptletLoader.Instance.GetLoadedScriptlet( "broken" ) );
		}

		[Fact]
		public void CheckResultsGiveTheScriptletStatus()
		{
			// Three outcomes: true gives Passed, false gives PresentedCheckFailed, and the string
			// 'maybe', which is not a status, gives SCRIPT_FAILED.
			WriteScriptlet( "health_action_items", "memory",
				Check( "enough", "return 4 > 2;" ) + Check( "fast", "return 1 > 2;" ) + Check( "odd", "return 'maybe';" ) );

			Load( Category.HealthActionItem );
			Scriptlet memory = ScriptletLoader.Instance.GetLoadedScriptlet( "memory" );

			Assert.Equal( CheckResultStatus.Passed, memory.getCheckResult( "enough" ) );
			Assert.Equal( CheckResultStatus.PresentedCheckFailed, memory.getCheckResult( "fast" ) );
			Assert.Equal( CheckResultStatus.SCRIPT_FAILED, memory.getCheckResult( "odd" ) );
			Assert.Equal( ActionItemStatus.StickyFail, memory.Status );
			// Only the false check counts as failed; the check whose script failed adds nothing to
			// the count of 1.
			Assert.Equal( 1, memory.GetTotalFailedCheckResultCount() );
		}

		[Fact]
		public void ACheckWhoseDependencyFailedCannotAnswer()
		{
			// "on" returns true but depends on "installed", which returns false, so its own answer
			// is not taken.
			WriteScriptlet( "security_action_items", "firewall",
				Check( "installed", "return false;" ) + Check( "on", "return true;", "<depends>installed</depends>" ) );

			Load( Category.SecurityActionItem );
			Scriptlet firewall = ScriptletLoader.Instance.GetLoadedScriptlet( "firewall" );

			Assert.Equal( CheckResultStatus.CANT_ANSWER_YES_OR_NO, firewall.getCheckResult( "on" ) );
		}

		[Fact]
		public void AnIgnoredFailureLeavesTheProblemIgnored()
		{
			WriteScriptlet( "health_action_items", "disk", Check( "space", "return false;" ) );
			Load( Category.HealthActionItem );
			Scriptlet disk = ScriptletLoader.Instance.GetLoadedScriptlet( "disk" );

			// Ignoring takes effect through queued work, so the status is pumped until it leaves
			// StickyFail.
			disk.ScriptletController.IgnoreAllOpenIssues();
			main_.Pump( () => disk.Status != ActionItemStatus.StickyFail );

			Assert.Equal( CheckResultStatus.IgnoredCheckFailed, disk.getCheckResult( "space" ) );
			Assert.Equal( ActionItemStatus.meldanixScriptletProblemWasIgnored, disk.Status );
		}

		[Fact]
		public void ChangingAScriptletsFileRunsItAgain()
		{
			string file = WriteScriptlet( "information", "uptime", Check( "recent", "return true;" ) );
			Load( Category.Information );
			Scriptlet uptime = ScriptletLoader.Instance.GetLoadedScriptlet( "uptime" );
			Assert.Equal( ActionItemStatus.StickyPass, uptime.Status );

			// Rewriting the file is the only trigger here; the pump waits for the watched file to
			// be run again and fail.
			File.WriteAllText( file, ScriptletXml( "uptime", Check( "recent", "return false;" ) ) );

			Assert.True( main_.Pump( () => uptime.Status == ActionItemStatus.StickyFail ) );
		}

		[Fact]
		public void ALinkOfAShippedScriptletChangesToThePageItNames()
		{
			CopyShipped( "news" );
			CopyShipped( "templates" );
			Load( Category.NewsAndInformation );
			ViewableScriptlet welcome = ViewableScriptlet.CompleteScriptletConversion( ScriptletLoader.Instance.GetLoadedScriptlet( "NewsWelcome" ) );
			IWebBrowser browser = WebBrowserAdapaterFactory.CreateInstance();
			// The ComBridge over an HtmlView is the page's scripting object, so script calls from
			// the page reach the program and, through it, the recording factory Pages.
			browser.ObjectForScripting = new ComBridge( new HtmlView( DisplayStyle.SmallActionItem, "NewsPage", "LTTExpanderTemplate" ) );
			browser.DocumentText = HtmlGenerator.GenerateHtml( welcome );
			PlainWebBrowser page = (PlainWebBrowser)browser.GetControl();
			// Document stays null until the browser has loaded the generated text.
			Assert.True( main_.Pump( () => page.Document != null ) );
			Assert.Contains( "See the health of this computer", page.PageText );

			// Pages is shared by every test, so the count is taken before the click and the wait
			// looks for a new ExecuteAction rather than an earlier one.
			int executed = Pages.Count( "ExecuteAction" );
			page.ClickLink( page.Document.Root.SelectSingleNode( "//a" ) );

			Assert.True( main_.Pump( () => Pages.Count( "ExecuteAction" ) > executed ) );
			// The factory proxy answers CreateShowSystemHealthPage with a Recorder whose answer is
			// that method name, so the action's HeaderString, recorded by ExecuteAction, reads
			// "CreateShowSystemHealthPage".
			Assert.Equal( "CreateShowSystemHealthPage", Pages.LastAction );
			((IDisposable)browser).Dispose();
		}

		[Fact]
		public void ACheckReadingTheRegistryFollowsTheValue()
		{
			using ( RegistryKey key = Registry.LocalMachine.CreateSubKey( @"SOFTWARE\PelviMex\Switch" ) )
			{
				key.SetValue( "On", "1" );
				// Flush commits the value before the scriptlet's first run reads it.
				key.Flush();
				WriteScriptlet( "health_action_items", "switch",
					Check( "on", @"return window.external.registryKey(meldanix.scriptlet, 'HKEY_LOCAL_MACHINE\\SOFTWARE\\PelviMex\\Switch', 'On') == '1';" ) );
				Load( Category.HealthActionItem );
				Scriptlet scriptlet = ScriptletLoader.Instance.GetLoadedScriptlet( "switch" );
				Assert.Equal( CheckResultStatus.Passed, scriptlet.getCheckResult( "on" ) );

				key.SetValue( "On", "0" );
				key.Flush();

				// Nothing reruns the check here except the change to the watched value.
				Assert.True( main_.Pump( () => scriptlet.getCheckResult( "on" ) == CheckResultStatus.PresentedCheckFailed ) );

				// The key is watched again after each change.
				key.SetValue( "On", "1" );
				key.Flush();

				Assert.True( main_.Pump( () => scriptlet.getCheckResult( "on" ) == CheckResultStatus.Passed ) );
			}
		}

		[Fact]
		public void APagesMissingImageIsDroppedFromItsStyleAndTheRestOfThePageStays()
		{
			// Only the missing image inside url(...) is emptied; the same file name in plain text
			// further on is left as it was.
			Assert.Equal( "div{background:url()} no_such_image.png", UtilityFunctions.ReplaceUrlPattern( new System.Text.StringBuilder( "div{background:url(no_such_image.png)} no_such_image.png" ) ) );
		}

		[Fact]
		public void AShippedTroubleshooterOpensAtItsFirstStep()
		{
			CopyShipped( "solutions" );
			// CopyShipped copies only a folder's top-level files, so the troubleshooters subfolder
			// is copied separately.
			CopyShipped( Path.Combine( "solutions", "troubleshooters" ) );
			Load( Category.Troubleshooter );
			meldanix.models.scriptlet.troubleshooter.Troubleshooter slow = ScriptletLoader.Instance.GetLoadedTroubleshooter( "SlowComputer" );

			Assert.Equal( "SolutionSlowComputer", slow.GetNodeSolution( slow.StartNode ) );
			Assert.Contains( "SolutionSlowComputer", Load( Category.Solution ) );
		}

		[Fact]
		public void AMalformedTroubleshooterLeavesTheOthersToFinishLoading()
		{
			CopyShipped( "solutions" );
			CopyShipped( Path.Combine( "solutions", "troubleshooters" ) );
			// The truncated document cannot be parsed, so this troubleshooter fails while the
			// shipped ones load.
			File.WriteAllText( Path.Combine( folder_, "scriptlets", "solutions", "troubleshooters", "broken.troubleshooter" ), "<troubleshooter>" );
			// A loader of its own: the program's loads its troubleshooters once.
			object loader = Activator.CreateInstance( typeof( ScriptletLoader ).Assembly.GetType( "meldanix.models.scriptlet.troubleshooter.Loader" ), true );
			bool loaded = false;
			// The delegate runs once loading completes; it only sets the flag the pumps wait on.
			loader.GetType().GetMethod( "LoadAllTroubleshooters", new[] { typeof( ExecuteOperationDelegate ) } ).Invoke( loader, new object[] { (ExecuteOperationDelegate)delegate { loaded = true; } } );

			// The broken file's error leaves the queued work, as the program's timer does.
			Assert.IsType<System.Xml.XmlException>( Record.Exception( () => main_.Pump( () => loaded ) ) );
			// Pumping again after the exception lets the remaining queued loading finish.
			Assert.True( main_.Pump( () => loaded ), "the troubleshooters did not finish loading" );
		}

		#region helpers

		/// <summary>
		/// The page actions the scriptlets ask for; PageChanger keeps the factory it first sees,
		/// so one stands for every test.
		/// </summary>
		private static readonly Recorder Pages = new Recorder( typeof( ActionFactoryInterface ), null );

		/// <summary>
		/// Example: Check("fast", "return 1 &gt; 2;") gives a check named fast whose code is
		/// "return 1 &gt; 2;" inside the CDATA, which lets &gt; stand unescaped; the "more" markup,
		/// such as a depends element, goes inside the check after return-type. The name is not
		/// escaped.
		/// </summary>
		private static string Check( string name, string code, string more = "" )
		{
			// The code's CDATA markers stand behind line comments, as the scriptlet files write them.
			return "<check name=\"" + name + "\"><code>//<![CDATA[\n" + code + "\n//]]></code><return-type>status</return-type>" + more + "</check>";
		}

		private static string ScriptletXml( string name, string content )
		{
			// The name serves as both the name attribute and the title; neither is escaped.
			return "<scriptlet name=\"" + name + "\"><title>" + name + "</title>" + content + "</scriptlet>";
		}

		/// <summary>
		/// Copies a folder of the scriptlets shipped beside the program into the test's folder.
		/// </summary>
		private void CopyShipped( string name )
		{
			// The shipped scriptlets are taken from the folder the test assembly runs from.
			string from = Path.Combine( AppDomain.CurrentDomain.BaseDirectory, "scriptlets", name );
			string to = Path.Combine( folder_, "scriptlets", name );
			Directory.CreateDirectory( to );
			// File.Copy throws if the target exists, so each folder can be copied only once per
			// test.
			foreach ( string file in Directory.GetFiles( from ) )
			{
				File.Copy( file, Path.Combine( to, Path.GetFileName( file ) ) );
			}
		}

		private string WriteScriptlet( string categoryFolder, string name, string content )
		{
			string folder = Path.Combine( folder_, "scriptlets", categoryFolder );
			Directory.CreateDirectory( folder );
			string file = Path.Combine( folder, name + ".xml" );
			// An existing file of that name is overwritten, which is how a test changes a
			// scriptlet that is already loaded.
			File.WriteAllText( file, ScriptletXml( name, content ) );
			return file;
		}

		/// <summary>
		/// Loads the category afresh and answers the names of the scriptlets it hands on.
		/// </summary>
		private List<string> Load( Category category )
		{
			List<string> names = null;
			// The callback records the names of the scriptlets handed on; its null return is all
			// the delegate needs.
			ScriptletLoader.Instance.ReloadCategory( category, delegate( List<ViewableScriptlet> scriptlets )
			{
				names = scriptlets.ConvertAll( s => s.Name );
				return null;
			} );
			// names stays null until the callback runs, so a load that never completes fails here
			// with the message.
			Assert.True( main_.Pump( () => names != null ), "the category did not finish loading" );
			return names;
		}

		/// <summary>
		/// The program's strings, as the start hands them to the scriptlets.
		/// </summary>
		private class Localization : ILocalizationInternal
		{
			public string Language { get; set; }
			public string GetString( string key ) { return MeldanixLocalization.GetString( key ); }
			public string GetAlternateString( string bundle, string key ) { return MeldanixLocalization.GetAlternateString( bundle, key ); }
			/// <summary>
			/// The alternate setting is read through the same lookup as the alternate string.
			/// </summary>
			public string GetAlternateSetting( string bundle, string key ) { return MeldanixLocalization.GetAlternateString( bundle, key ); }
		}

		/// <summary>
		/// An object of any interface that records the methods called on it: each answers the
		/// given value, or an action of that interface's kind that records its own name.
		/// </summary>
		private class Recorder : RealProxy
		{
			/// <summary>
			/// The value given for bool and string calls; for a Recorder made for an action, this
			/// is the name of the method that made it.
			/// </summary>
			private readonly object answer_;
			/// <summary>
			/// Guarded by its own lock in both Count and Invoke, so a count taken on one thread
			/// sees calls added on another.
			/// </summary>
			private readonly List<string> calls_ = new List<string>();
			private string lastAction_;

			public Recorder( Type type, object answer ) : base( type )
			{
				answer_ = answer;
			}

			public int Count( string method )
			{
				lock ( calls_ )
				{
					return calls_.FindAll( c => c == method ).Count;
				}
			}

			public string LastAction { get { return lastAction_; } }

			/// <summary>
			/// The result depends on the return type: IAction gets a new Recorder answering the
			/// method's name, bool gets true only when answer_ is the bool true, string gets
			/// answer_ as a string or null, other value types get their default, and void and other
			/// reference types get null.
			/// </summary>
			public override IMessage Invoke( IMessage msg )
			{
				IMethodCallMessage call = (IMethodCallMessage)msg;
				lock ( calls_ )
				{
					calls_.Add( call.MethodName );
				}
				Type returned = ( (MethodInfo)call.MethodBase ).ReturnType;
				object result = null;
				if ( returned == typeof( PelviMex.Actions.IAction ) )
				{
					result = new Recorder( returned, call.MethodName ).GetTransparentProxy();
				}
				else if ( returned == typeof( bool ) )
				{
					result = answer_ is bool && (bool)answer_;
				}
				else if ( returned == typeof( string ) )
				{
					result = answer_ as string;
				}
				else if ( returned.IsValueType && returned != typeof( void ) )
				{
					// Activator.CreateInstance on a value type gives its zero value, for example 0
					// for int.
					result = Activator.CreateInstance( returned );
				}
				if ( call.MethodName == "ExecuteAction" )
				{
					// The first argument of ExecuteAction is taken to be an action; its
					// HeaderString becomes LastAction.
					lastAction_ = ( (PelviMex.Actions.IAction)call.Args[0] ).HeaderString;
				}
				// The call returns with no out arguments and keeps the caller's call context.
				return new ReturnMessage( result, null, 0, call.LogicalCallContext, call );
			}
		}

		#endregion
	}
}
