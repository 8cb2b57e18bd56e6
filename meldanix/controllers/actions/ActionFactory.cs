/*
 * Builds the actions behind named requests and hands actions to the action manager reached through
 * MainController.Instance. The page actions are virtual, so a derived factory can return real
 * pages in their place. All other methods are fixed here, and most of them give an ErrorAction
 * labelled with the name of the method that was asked. A few give concrete actions, return actions
 * held by ExternalToolsUtility, or, for scripts, build a RunScriptAction whose finishing callback
 * calls the caller's delegate. To run an action, ExecuteAction goes through Invoke to
 * ActionManager.Execute, and ExecuteActionAsBackground goes straight to ExecuteAsBackgroundWork.
 */
using System.Drawing;
using asapi;
using meldanix.controllers.actions.pagenav;
using meldanix.controllers.actions.testing;
using meldanix.controllers.actions.utility;
using meldanix.helpers.externalinterfaces;
using meldanix.helpers.externalinterfaces.telrivo;
using meldanix.models.externaltools;
using meldanix.models.script;
using meldanix.views.custom.controls;
using PelviMex.Actions;

namespace meldanix.controllers.actions
{
	/// <summary>
	/// Makes the actions that the scriptlets and add-ons ask for by name and runs them through
	/// the action manager. The view's factory overrides the page actions, which depend on its
	/// pages; a request that has no action here gives an ErrorAction, which logs it.
	/// </summary>
	public abstract class ActionFactory : ActionFactoryInterface, IActionFactory
	{
		/// <summary>
		/// Runs the action on the UI thread, as a command of the user's.
		/// </summary>
		public void ExecuteAction( IAction action )
		{
			// The anonymous method captures action, so the same instance reaches
			// ActionManager.Execute when MainController's Invoke runs the delegate.
			MainController.Instance.Invoke( delegate {
				MainController.Instance.ActionManager.Execute( action );
			} );
		}

		/// <summary>
		/// Unlike ExecuteAction, there is no Invoke here: the action is passed to
		/// ExecuteAsBackgroundWork on whichever thread calls this method.
		/// </summary>
		public void ExecuteActionAsBackground( IAction action )
		{
			MainController.Instance.ActionManager.ExecuteAsBackgroundWork( action );
		}

		#region Page actions, given by the view

		/// <summary>
		/// Each default here passes ErrorAction the factory method's own name as its text, so a
		/// request that the view's factory does not override can be traced to the method that was
		/// called.
		/// </summary>
		public virtual IAction CreateShowSolutionsLinkPage( string solutionName )
		{
			return new ErrorAction( "CreateShowSolutionsLinkPage" );
		}

		public virtual IAction CreateShowTroubleshooterPage( string troubleshooterName )
		{
			return new ErrorAction( "CreateShowTroubleshooterPage" );
		}

		public virtual IAction CreateShowDiagnosticPage()
		{
			return new ErrorAction( "CreateShowDiagnosticPage" );
		}

		public virtual IAction CreateShowScriptConfirmationPage( string scriptName )
		{
			return new ErrorAction( "CreateShowScriptConfirmationPage" );
		}

		public virtual IAction CreateShowScriptConfirmationPage()
		{
			return new ErrorAction( "CreateShowScriptConfirmationPage" );
		}

		public virtual IAction CreateShowApplicationSettingsPage()
		{
			return new ErrorAction( "CreateShowApplicationSettingsPage" );
		}

		public virtual IAction CreateShowDiskUtilityAppPage()
		{
			return new ErrorAction( "CreateShowDiskUtilityAppPage" );
		}

		public virtual IAction CreateShowPerformanceAndConfigurationHistoryPage()
		{
			return new ErrorAction( "CreateShowPerformanceAndConfigurationHistoryPage" );
		}

		public virtual IAction CreateShowCriticalUpdateHistoryPage()
		{
			return new ErrorAction( "CreateShowCriticalUpdateHistoryPage" );
		}

		public virtual IAction CreateShowCriticalUpdateMessageHistory()
		{
			return new ErrorAction( "CreateShowCriticalUpdateMessageHistory" );
		}

		public virtual IAction CreateShowAlertsPage( bool showAll )
		{
			return new ErrorAction( "CreateShowAlertsPage" );
		}

		public virtual IAction CreateShowSystemInformationPage()
		{
			return new ErrorAction( "CreateShowSystemInformationPage" );
		}

		public virtual IAction CreateShowScanHistoryReportPage()
		{
			return new ErrorAction( "CreateShowScanHistoryReportPage" );
		}

		public virtual IAction CreateShowNetworkAppPage()
		{
			return new ErrorAction( "CreateShowNetworkAppPage" );
		}

		public virtual IAction CreateShowHomePage()
		{
			return new ErrorAction( "CreateShowHomePage" );
		}

		public virtual IAction CreateShowHomePageAndClearState()
		{
			return new ErrorAction( "CreateShowHomePageAndClearState" );
		}

		public virtual IAction CreateShowSystemHealthPage()
		{
			return new ErrorAction( "CreateShowSystemHealthPage" );
		}

		public virtual IAction CreateShowCriticalUpdatePage()
		{
			return new ErrorAction( "CreateShowCriticalUpdatePage" );
		}

		public virtual IAction CreateShowOfferDisplayPage()
		{
			return new ErrorAction( "CreateShowOfferDisplayPage" );
		}

		public virtual IAction CreateShowSystemSecurityPage()
		{
			return new ErrorAction( "CreateShowSystemSecurityPage" );
		}

		public virtual IAction CreateShowSupportPage()
		{
			return new ErrorAction( "CreateShowSupportPage" );
		}

		public virtual IAction CreateShowUtilitiesPage()
		{
			return new ErrorAction( "CreateShowUtilitiesPage" );
		}

		public virtual IAction CreateShowScriptRunningPage( string scriptName )
		{
			return new ErrorAction( "CreateShowScriptRunningPage" );
		}

		public virtual IAction CreateShowAboutDialog()
		{
			return new ErrorAction( "CreateShowAboutDialog" );
		}

		public virtual IAction CreateShowScriptlet( object category, string scriptletName )
		{
			return new ErrorAction( "CreateShowScriptlet" );
		}
		#endregion

		/// <summary>
		/// From here on the methods are not virtual: a derived factory can only hide them with new,
		/// and a call made through an ActionFactory reference still reaches these bodies.
		/// </summary>
		public IAction CreateLaunchWebPage( string url )
		{
			return new LaunchWebPage( url );
		}

		public IAction CreateLaunchWebPageAfterMessageBoxQuery( string title, string body, string urlToGoTo )
		{
			return new ErrorAction( "CreateLaunchWebPageAfterMessageBoxQuery" );
		}

		public IAction CreateRunExternalToolAction( string name, string args )
		{
			return new RunExternalToolAction( name, args );
		}

		public IAction CreateDiskDefragmentationGui()
		{
			// This returns the action that ExternalToolsUtility exposes instead of building one
			// here, so whether each call gets a shared or a fresh action depends on that member.
			return ExternalToolsUtility.DiskDefragmentationGui;
		}

		public IAction CreateLaunchThinkVantageSystemUpdate()
		{
			return new ErrorAction( "CreateLaunchThinkVantageSystemUpdate" );
		}

		public IAction CreateThinkVantageRescueAndRecovery( string path )
		{
			return new ErrorAction( "CreateThinkVantageRescueAndRecovery" );
		}

		public IAction CreateLaunchAccessConnections()
		{
			return new ErrorAction( "CreateLaunchAccessConnections" );
		}

		public IAction CreateLaunchMobileBroadbandConnect()
		{
			return new ErrorAction( "CreateLaunchMobileBroadbandConnect" );
		}

		public IAction CreateMicrosoftSystemRestoreWizard()
		{
			return new ErrorAction( "CreateMicrosoftSystemRestoreWizard" );
		}

		public IAction CreateMicrosoftSystemRestoreCreateRestorePoint()
		{
			return new ErrorAction( "CreateMicrosoftSystemRestoreCreateRestorePoint" );
		}

		public IAction CreateMicrosoftSystemRestoreControlPanel()
		{
			return new ErrorAction( "CreateMicrosoftSystemRestoreControlPanel" );
		}

		public IAction CreateModifyUacSetting( bool on, ActionResultDelegate ard )
		{
			return new ErrorAction( "CreateModifyUacSetting" );
		}

		public IAction CreateDeviceManager()
		{
			// This follows the same pattern as CreateDiskDefragmentationGui: the action comes from
			// ExternalToolsUtility.DEVICE_MANAGER and is not constructed here.
			return ExternalToolsUtility.DEVICE_MANAGER;
		}

		public IAction CreateRemoveNetworkShare( string shareName )
		{
			return new ErrorAction( "CreateRemoveNetworkShare" );
		}

		public IAction CreateShowNetworkSharePropertySheet( string shareName )
		{
			return new ErrorAction( "CreateShowNetworkSharePropertySheet" );
		}

		public IAction CreateWindowsFirewall()
		{
			return new ErrorAction( "CreateWindowsFirewall" );
		}

		public IAction CreateUserAccountControlPanel()
		{
			return new ErrorAction( "CreateUserAccountControlPanel" );
		}

		public IAction CreateEnumerateHardwareAction( bool showSplash, bool shouldReset )
		{
			// Both flags are forwarded in the order given; swapping showSplash and shouldReset
			// would still compile, since both are bool.
			return new EnumerateHardwareAction( showSplash, shouldReset );
		}

		public IAction CreateNetworkSharingCenter()
		{
			return new ErrorAction( "CreateNetworkSharingCenter" );
		}

		public IAction CreateNetworkConnections()
		{
			return new ErrorAction( "CreateNetworkConnections" );
		}

		public IAction CreateDiskCleanup()
		{
			return new ErrorAction( "CreateDiskCleanup" );
		}

		public IAction CreateRunManualAutomaticUpdate( bool shouldChangeSetting )
		{
			return new ErrorAction( "CreateRunManualAutomaticUpdate" );
		}

		public IAction CreateRunAutomaticUpdate()
		{
			return new ErrorAction( "CreateRunAutomaticUpdate" );
		}

		public IAction CreateRunAppUpdater( string arguments )
		{
			return new ErrorAction( "CreateRunAppUpdater" );
		}

		public IAction CreateUpdateEvritraWarrantyInfoAction()
		{
			return new ErrorAction( "CreateUpdateEvritraWarrantyInfoAction" );
		}

		public IAction CreatePrintersAndFaxesFolder()
		{
			return new ErrorAction( "CreatePrintersAndFaxesFolder" );
		}

		public IAction CreateShowWindowOSHelp( string searchTerms )
		{
			return new ShowWindowsOSHelp( searchTerms );
		}

		public IAction CreateRunStartMenuLink( string path, string link )
		{
			return new ErrorAction( "CreateRunStartMenuLink" );
		}

		public IAction CreateShowHelpWindow()
		{
			return new ShowHelpWindow();
		}

		public IAction CreateUpdateScriptletsFromServer()
		{
			return new ErrorAction( "CreateUpdateScriptletsFromServer" );
		}

		public IAction CreateSaveContentsToFile( object controller )
		{
			return new ErrorAction( "CreateSaveContentsToFile" );
		}

		public IAction CreateRunScriptAction( asapi.Script script, ExecuteOperationDelegate onFinished )
		{
			// The script is wrapped in a UIScriptContainer before it reaches RunScriptAction, so
			// the action works on the container rather than on the asapi script itself.
			RunScriptAction action = new RunScriptAction( new UIScriptContainer( script ) );
			// An anonymous method written without a parameter list converts to any delegate type
			// whose parameters are not out. So onFinished, which takes no arguments, can be
			// attached whatever OnScriptFinishedRunning passes, and those arguments are dropped.
			action.OnScriptFinishedRunning = delegate {
				// A null onFinished is accepted when the action is created; it throws
				// NullReferenceException only later, when the finishing callback runs.
				onFinished();
			};
			// The callback is set before the action is returned, so even a caller that runs it at
			// once has the callback in place.
			return action;
		}

		public IAction CreateRunWindowsScriptAction( string scriptCode, string type, bool debugMode )
		{
			return new ErrorAction( "CreateRunWindowsScriptAction" );
		}

		public IAction CreateWindowsMediaPlayer()
		{
			return new ErrorAction( "CreateWindowsMediaPlayer" );
		}

		public IAction CreateWindowsMediaPlayerDvd()
		{
			return new ErrorAction( "CreateWindowsMediaPlayerDvd" );
		}

		public IAction CreateWindowsMediaPlayerAudio()
		{
			return new ErrorAction( "CreateWindowsMediaPlayerAudio" );
		}

		public IAction CreateWindowsUpdate()
		{
			return new ErrorAction( "CreateWindowsUpdate" );
		}

		public IAction CreateDownloadPayloadAction( string payloadId, string url, string md5, string title, string filename, string version, bool bShowToUser )
		{
			return new ErrorAction( "CreateDownloadPayloadAction" );
		}

		public IAction CreateRegisterPayloadAction( string name, string url, string hash, string title, string version, string status, bool operationIsDisplayed )
		{
			return new ErrorAction( "CreateRegisterPayloadAction" );
		}

		public IAction CreateInstallPayloadAction( string guid, bool waitforexit )
		{
			return new ErrorAction( "CreateInstallPayloadAction" );
		}

		public IAction CreateDisplayPopupOffer( object scriptletToDisplay, System.Drawing.Point mousePosition )
		{
			return new ErrorAction( "CreateDisplayPopupOffer" );
		}

		public IAction CreateDisplayHoverPopup( string scriptletName, System.Drawing.Rectangle parentLocation, HoverPopupBehavior behavior )
		{
			return new ErrorAction( "CreateDisplayHoverPopup" );
		}

		public IAction CreateCloseHoverPopup( string scriptletName )
		{
			return new ErrorAction( "CreateCloseHoverPopup" );
		}

		public IAction CreateShowRMAAction( string deviceGuid, string scriptletName )
		{
			return new ShowRMAAction( deviceGuid, scriptletName );
		}

		public IAction CreateExecuteScriptletUrl( string url )
		{
			return new ErrorAction( "CreateExecuteScriptletUrl" );
		}

		public IAction CreateShowPreviousPage()
		{
			// ShowPreviousPage runs the next-to-last history entry again, and does nothing when
			// there are fewer than two entries. With the history Home, Alerts, Support, Alerts is
			// run. If that run is recorded through PageHistory.Add, IndexOf finds Alerts at 1,
			// RemoveRange(1, 2) drops Alerts and Support, and the stored action is appended, which
			// leaves two entries.
			return new ShowPreviousPage();
		}

		public IAction CreateChangeOpticalDriveFilters()
		{
			return new ErrorAction( "CreateChangeOpticalDriveFilters" );
		}

		public IAction CreateShowEvritraFingerprintSoftware( string path )
		{
			return new ErrorAction( "CreateShowEvritraFingerprintSoftware" );
		}

		public IAction CreateShowEvritraPowerManager()
		{
			return new ErrorAction( "CreateShowEvritraPowerManager" );
		}

		public IAction CreateShowActiveProtectionControlPanel()
		{
			return new ErrorAction( "CreateShowActiveProtectionControlPanel" );
		}

		public IAction CreateRebootComputer()
		{
			return new ErrorAction( "CreateRebootComputer" );
		}

		public IAction CreateExecuteDelegateAfterEnablingInternet( ExecuteOperationDelegate onEnabled )
		{
			return new ErrorAction( "CreateExecuteDelegateAfterEnablingInternet" );
		}

		public IAction CreateShowPrivacyDialog( bool enableInternetAccess )
		{
			return new ShowPrivacyNotice( enableInternetAccess );
		}

		public IAction CreateExitAction()
		{
			// The argument is fixed at true, so callers of CreateExitAction cannot choose it.
			return new ExitAction( true );
		}

		public IAction CreateRunScreenSaver()
		{
			return new ErrorAction( "CreateRunScreenSaver" );
		}

		public IAction CreateShowActionItemAddOn( string category, string addOnName )
		{
			return new ErrorAction( "CreateShowActionItemAddOn" );
		}

		public IAction CreateShowPanel( string category, string name )
		{
			return new ErrorAction( "CreateShowPanel" );
		}

		public IAction CreateSetMessageViewed( string messageName, string parentName, string pillarId, bool setViewFlag )
		{
			return new ErrorAction( "CreateSetMessageViewed" );
		}

		public IAction CreateSetDismissFlag( string messageName, bool value )
		{
			return new ErrorAction( "CreateSetDismissFlag" );
		}

		public IAction CreateShowPageAddOn( PelviMex.IContextUniqueIdentification pageId )
		{
			return new ErrorAction( "CreateShowPageAddOn" );
		}

		public IAction CreateRequestFingerprintInfoUpdate( PelviMex.SystemInformation.PropertyUpdateDelegate onReload )
		{
			return new ErrorAction( "CreateRequestFingerprintInfoUpdate" );
		}

		/// <summary>
		/// Like the other ErrorAction cases outside the page region, this one is not virtual, so a
		/// derived factory cannot turn it into a working action by overriding it.
		/// </summary>
		public IAction CreateLaunchWindowsBackup()
		{
			return new ErrorAction( "CreateLaunchWindowsBackup" );
		}
	}
}
