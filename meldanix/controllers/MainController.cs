using System;
using System.Collections.Generic;
using System.Threading;
using asapi;
using meldanix.helpers.externalinterfaces;
using meldanix.interfaces;
using meldanix.models.alerts;
using meldanix.models.messages;
using meldanix.models.properties;
using meldanix.models.properties.commandline;
using meldanix.models.scriptlet;
using meldanix.models.scriptlet.external;
using meldanix.models.scriptlet.loader;
using meldanix.views.windows.dialogs;

namespace meldanix.controllers
{
	/// <summary>
	/// The main program's controller, one for the process. Program gives it the view and calls
	/// BackgroundStart, which opens the engine, then Start on the UI thread. Start checks the
	/// licence (AuthenticationFailed when it is refused); StartBehindLicenceCheck is the rest: the
	/// storages the scriptlets read, the main window and its first page, the startup script and
	/// the UI loop. It holds the managers the pages use and hands work to the UI thread.
	/// </summary>
	public class MainController : MainControllerInterface
	{
		public delegate void AllScriptletsFinishedLoadingEvent();

		public delegate void OnNavigationEnabledDelegate( bool enabled );

		private static readonly MeldanixLog LOG = MeldanixLog.GetLogger( typeof(MainController) );

		private static readonly MainController instance_ = new MainController();

		private IViewController viewController_;
		private StopWatchLogger stopWatchLogger_ = new StopWatchLogger();
		private CommandLineManager commandLineManager_ = new CommandLineManager( new string[0] );
		private readonly ActionManager actionManager_ = new ActionManager();
		private readonly CustomizationManager customizationManager_ = new CustomizationManager();
		private readonly EnumerationManager enumerationManager_ = new EnumerationManager();
		private readonly UpdateManager updateManager_ = new UpdateManager();
		private readonly InitializationManager initializationManager_ = new InitializationManager();
		private readonly AddonDownloadManager addonDownloadManager_ = new AddonDownloadManager();
		private readonly telrivo.TelrivoController telrivoController_ = new telrivo.TelrivoController();

		private readonly Dictionary<string, AllScriptletsFinishedLoadingEvent> allScriptletsLoaded_ = new Dictionary<string, AllScriptletsFinishedLoadingEvent>();

		private Categorizer linkPanelCategorizer_;
		private BackgroundStartupDialog.BackgroundStartupChoice backgroundScanChoice_ = BackgroundStartupDialog.BackgroundStartupChoice.YES;

		private Thread uiThread_;
		private bool exitInitiated_;
		private bool firstEnumerationStarted_;
		private bool startupScriptLaunched_;
		private bool postUILaunchStarted_;
		private meldanix.models.scriptlet.observers.EngineAlertObserver engineAlertObserver_;

		public event OnNavigationEnabledDelegate OnEnableNavigation;

		private MainController()
		{
		}

		public static MainController Instance
		{
			get { return instance_; }
		}

		#region Start

		/// <summary>
		/// Reads the command line, then opens the engine, which enumerates the machine's devices, so
		/// they are known when the window's header is built. It runs before logging is tested and
		/// before the UI thread is named.
		/// </summary>
		public static void BackgroundStart( string[] args )
		{
			instance_.commandLineManager_ = new CommandLineManager( args );
			instance_.stopWatchLogger_.AddTimeMark( "Opening the engine" );
			asapicsharp.openConnectionAndEnumerate( DeviceCapability.ALL(), false, instance_.customizationManager_.CanUseInternet );
		}

		/// <summary>
		/// Runs on the UI thread and returns when the UI loop ends. The engine's licence check
		/// comes first: when it refuses, AuthenticationFailed ends the start here.
		/// </summary>
		public void Start( string[] args )
		{
			uiThread_ = Thread.CurrentThread;
			ConfigureLogging();
			asapicsharp.checkAuthentication();
			StartBehindLicenceCheck();
		}

		/// <summary>
		/// What Start does once the licence is accepted; a test or a try begins here.
		/// </summary>
		public void StartBehindLicenceCheck()
		{
			uiThread_ = Thread.CurrentThread;
			ConfigureLogging();

			MainControllerStorage.Set( this );
			EnumerationManagerStorage.Set( enumerationManager_ );
			CustomizationManagerStorage.Set( customizationManager_ );
			LocalizationStorage.Set( PelviMex.Core.Instance.Localization );
			AlertsCacheStorage.Set( AlertsCache.Instance );
			TelrivoSettingsStorage.Set( TelrivoSettings.Get );
			TelrivoConstantsStorage.Set( new TelrivoConstants() );
			MessageCollectionStorage.Set( MessageCollection.Instance );
			EventDataStoreStorage.Set( new meldanix.models.eventdatastore.EventDataStoreReader() );
			RegistryReaderStorage.Set( new RegistryReader() );
			TelrivoEventHandlerStorage.Set( telrivoController_ );
			// The engine logs this run's scripts as the scheduled task's (-backgroundmon) or the user's.
			DiagLog.handleTypeOfApplicationRun( IsAppRunningInBackground() ? ApplicationRunType.Scheduled() : ApplicationRunType.Manual() );

			enumerationManager_.OnPreStartEnumeration -= EnumerationManager_OnPreStartEnumeration;
			enumerationManager_.OnPreStartEnumeration += EnumerationManager_OnPreStartEnumeration;
			enumerationManager_.OnEnumerationFinished -= EnumerationManager_OnEnumerationFinished;
			enumerationManager_.OnEnumerationFinished += EnumerationManager_OnEnumerationFinished;
			// An alert the engine raises or clears (a test failed, or passed again) is read into
			// the alerts cache on the UI thread.
			if ( engineAlertObserver_ == null )
				engineAlertObserver_ = new meldanix.models.scriptlet.observers.EngineAlertObserver( delegate { QueueAsynchronousProcess( AlertsCache.Instance.Refresh ); } );

			exitInitiated_ = false;
			firstEnumerationStarted_ = false;
			startupScriptLaunched_ = false;
			postUILaunchStarted_ = false;

			viewController_.CreateUI();
			stopWatchLogger_.AddTimeMark( "Main window created" );

			// The fast start resets the views when the window first loads; the scheduled-task run
			// has no such hook, so its views (its enumeration first) are reset here too.
			if ( !viewController_.UseFastStartup() || commandLineManager_.HasGivenOption( "backgroundmon" ) )
			{
				viewController_.ResetViews();
			}

			viewController_.StartUILoop();
		}

		/// <summary>
		/// Starts the first enumeration of the machine (the slow start does it before its home
		/// page).
		/// </summary>
		public static void PreEnumerate()
		{
			instance_.firstEnumerationStarted_ = true;
			instance_.enumerationManager_.ConnectAndEnumerate( DeviceCapability.ALL() );
		}

		/// <summary>
		/// The start-up work the fast start leaves until its first page: the first enumeration.
		/// </summary>
		public void StartDeferred()
		{
			if ( !firstEnumerationStarted_ )
			{
				PreEnumerate();
			}
		}

		/// <summary>
		/// The work that follows the first page: the scriptlets of the action items (health and
		/// security) are loaded, and each time both have loaded the callbacks registered with
		/// RegisterAllScriptletLoadingComplete run. The fast start calls it at its first page;
		/// otherwise the first enumeration's end does.
		/// </summary>
		public void PostUILaunchProcesses()
		{
			if ( postUILaunchStarted_ )
			{
				return;
			}
			postUILaunchStarted_ = true;
			stopWatchLogger_.AddTimeMark( "Post UI launch processes" );
			if ( AppSetting.LOAD_SCRIPTLETS_ENABLED.BoolValue )
			{
				foreach ( Category category in new Category[] { Category.HealthActionItem, Category.SecurityActionItem } )
				{
					ScriptletLoader.LoadCategory( category, scriptlets => {
						ActionItemCategoryLoaded();
						return null;
					} );
				}
			}
		}

		private bool ActionItemsLoaded
		{
			get { return ScriptletLoader.IsCategoryComplete( Category.HealthActionItem ) && ScriptletLoader.IsCategoryComplete( Category.SecurityActionItem ); }
		}

		private void ActionItemCategoryLoaded()
		{
			if ( !ActionItemsLoaded )
			{
				return;
			}
			List<AllScriptletsFinishedLoadingEvent> callbacks;
			lock ( allScriptletsLoaded_ )
			{
				callbacks = new List<AllScriptletsFinishedLoadingEvent>( allScriptletsLoaded_.Values );
			}
			foreach ( AllScriptletsFinishedLoadingEvent callback in callbacks )
			{
				callback();
			}
		}

		private void EnumerationManager_OnPreStartEnumeration( object source, EventArgs args )
		{
			viewController_.OnPreEnumeration();
		}

		/// <summary>
		/// Once the UI loop runs after an enumeration, the alerts are read again from what it
		/// found, the work that follows the first page is started, and the first time the script
		/// that -runscript (or -runscriptwithhas) names is run (its tests need the devices).
		/// </summary>
		private void EnumerationManager_OnEnumerationFinished( object source, EnumerationFinishedEventArgs args )
		{
			viewController_.OnEnumerationDone();
			QueueAsynchronousProcess( delegate {
				AlertsCache.Instance.Refresh();
				PostUILaunchProcesses();
				CommandLineOption runScript = commandLineManager_.GetGivenOptionFromString( "runscript" ) ?? commandLineManager_.GetGivenOptionFromString( "runscriptwithhas" );
				if ( runScript != null && !startupScriptLaunched_ )
				{
					startupScriptLaunched_ = true;
					Script script = new Script();
					script.loadFromFile( runScript.Argument );
					// The file's description is a key of the localized text.
					script.setDescription( MeldanixLocalization.GetString( script.description() ) );
					viewController_.LaunchStartupScript( script );
				}
			} );
		}

		/// <summary>
		/// Sets up logging from the file beside the program; later calls do nothing.
		/// </summary>
		public void ConfigureLogging()
		{
			MeldanixLogConfiguration.Configure();
		}

		/// <summary>
		/// The user's answer to the prompt of the scheduled-task run (-backgroundmon); YES until
		/// the user declines.
		/// </summary>
		public BackgroundStartupDialog.BackgroundStartupChoice BackgroundScanChoice
		{
			get { return backgroundScanChoice_; }
			set { backgroundScanChoice_ = value; }
		}

		/// <summary>
		/// Set by ExitAction; a window that is asked to close before this runs ExitAction instead.
		/// </summary>
		public bool ExitInitiated
		{
			get { return exitInitiated_; }
			internal set { exitInitiated_ = value; }
		}

		#endregion

		#region Managers

		public IViewController ViewController
		{
			get { return viewController_; }
			set { viewController_ = value; }
		}

		public StopWatchLogger StopWatchLogger
		{
			get { return stopWatchLogger_; }
			set { stopWatchLogger_ = value; }
		}

		public CommandLineManager CommandLineManager
		{
			get { return commandLineManager_; }
		}

		public ActionManager ActionManager
		{
			get { return actionManager_; }
		}

		public CustomizationManager CustomizationManager
		{
			get { return customizationManager_; }
		}

		public EnumerationManager EnumerationManager
		{
			get { return enumerationManager_; }
		}

		public ScriptletLoader ScriptletLoader
		{
			get { return ScriptletLoader.Instance; }
		}

		/// <summary>
		/// The engine's categorizer, whose categories the link panel shows.
		/// </summary>
		public Categorizer LinkPanelCategorizer
		{
			get
			{
				if ( linkPanelCategorizer_ == null )
				{
					linkPanelCategorizer_ = new Categorizer( "categorizer" );
				}
				return linkPanelCategorizer_;
			}
		}

		public telrivo.TelrivoController TelrivoController
		{
			get { return telrivoController_; }
		}

		public UpdateManager UpdateManager
		{
			get { return updateManager_; }
		}

		public InitializationManager InitializationManager
		{
			get { return initializationManager_; }
		}

		public AddonDownloadManager AddonDownloadManager
		{
			get { return addonDownloadManager_; }
		}

		#endregion

		#region Pages

		public void SetPage( object newPage )
		{
			viewController_.SetPage( newPage );
		}

		public void ClearPage()
		{
			viewController_.ClearPage();
		}

		#endregion

		#region Threading

		/// <summary>
		/// Runs the operation on the UI thread and waits for it.
		/// </summary>
		public void Invoke( ExecuteOperationDelegate eod )
		{
			if ( viewController_.InvokeRequired() )
			{
				viewController_.Invoke( eod );
			}
			else
			{
				eod();
			}
		}

		/// <summary>
		/// Runs the method on the UI thread later, without waiting.
		/// </summary>
		public void BeginInvoke( AsyncInvokeDelegate method, object[] args )
		{
			viewController_.QueueAsynchronousProcess( delegate {
				method( args );
			} );
		}

		public bool InvokeRequired
		{
			get { return viewController_.InvokeRequired(); }
		}

		public void QueueAsynchronousProcess( ExecuteOperationDelegate eod )
		{
			viewController_.QueueAsynchronousProcess( eod );
		}

		public bool IsMainUIThread
		{
			get { return Thread.CurrentThread == uiThread_; }
		}

		/// <summary>
		/// Logs, with where it was called from, work that runs off the UI thread.
		/// </summary>
		public void AssertIsMainUIThread()
		{
			if ( !IsMainUIThread )
			{
				LOG.Error( "Not on the main UI thread: " + Environment.StackTrace );
			}
		}

		#endregion

		#region Scriptlets and navigation

		/// <summary>
		/// Calls cb each time every scriptlet category has finished loading, until the key is
		/// unregistered, and at once when they have already loaded (a page built again); a second
		/// registration under a key replaces the first.
		/// </summary>
		public void RegisterAllScriptletLoadingComplete( string key, AllScriptletsFinishedLoadingEvent cb )
		{
			lock ( allScriptletsLoaded_ )
			{
				allScriptletsLoaded_[key] = cb;
			}
			if ( ActionItemsLoaded )
			{
				cb();
			}
		}

		public void UnregisterAllScriptletLoadingComplete( string key )
		{
			lock ( allScriptletsLoaded_ )
			{
				allScriptletsLoaded_.Remove( key );
			}
		}

		/// <summary>
		/// Tells the pages whether they may navigate (the System Tools pages wait for the
		/// scriptlets).
		/// </summary>
		public void EnableNavigation( bool enabled )
		{
			OnNavigationEnabledDelegate handler = OnEnableNavigation;
			if ( handler != null )
			{
				handler( enabled );
			}
		}

		#endregion

		#region MainControllerInterface

		public object DynamicCodeRunnerAsObject()
		{
			return meldanix.models.scriptlet.views.DynamicCodeRunnerStorage.Get;
		}

		public object ScriptletLoaderAsObject()
		{
			return ScriptletLoader;
		}

		/// <summary>
		/// Calls evt with the offers' leaderboard once it has loaded.
		/// </summary>
		[Obsolete( "not threadsave" )]
		public void RegisterAllOffersLoadedEventUnsafe( string source, ExecuteOperationWithArg evt )
		{
			ScriptletLoader.LoadCategory( Category.Leaderboard, scriptlets => {
				evt( scriptlets );
				return null;
			} );
		}

		public bool GetCommandLineOptionFromString( string option )
		{
			return commandLineManager_.HasGivenOption( option );
		}

		/// <summary>
		/// True for the scheduled-task run (-backgroundmon), which shows no pages.
		/// </summary>
		public bool IsAppRunningInBackground()
		{
			return commandLineManager_.HasGivenOption( "backgroundmon" );
		}

		public bool UseScriptlets1
		{
			get { return viewController_.UseScriptlets1; }
		}

		#endregion
	}
}
