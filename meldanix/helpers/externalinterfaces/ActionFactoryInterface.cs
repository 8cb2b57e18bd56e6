using asapi;
using PelviMex.Actions;
using meldanix.helpers.externalinterfaces.telrivo;

namespace meldanix.helpers.externalinterfaces
{
	/// <summary>
	/// The shape of result is decided by whichever action invokes this delegate.
	/// </summary>
	public delegate void ActionResultDelegate(object result);
	/// <summary>
	/// This interface allows an AddOn to create IActions for common engine operations.
	/// An actions request should be very specific and
	/// they addOn should not need to know how the resulting action does it.  These
	/// actions can be used to trigger various pieces of HTML by using the
	/// legacy functionality or they can be used by an AddOn to trigger
	/// specific things on their own.
	/// </summary>
	public interface ActionFactoryInterface
	{
		/// <summary>
		/// Accepts any IAction, including those built by the Create methods below.
		/// </summary>
		void ExecuteAction(IAction action);
		void ExecuteActionAsBackground(IAction action);

		IAction CreateLaunchWebPage(string url);
		/// <summary>
		/// Title and body are the text of the query shown before urlToGoTo is opened.
		/// </summary>
		IAction CreateLaunchWebPageAfterMessageBoxQuery(string title, string body , string urlToGoTo );
		IAction CreateRunExternalToolAction(string name, string args);
		IAction CreateDiskDefragmentationGui();
		IAction CreateLaunchThinkVantageSystemUpdate();
		IAction CreateThinkVantageRescueAndRecovery(string path);
		IAction CreateLaunchAccessConnections();
		IAction CreateLaunchMobileBroadbandConnect();
		IAction CreateMicrosoftSystemRestoreWizard();
		IAction CreateMicrosoftSystemRestoreCreateRestorePoint();
        IAction CreateMicrosoftSystemRestoreControlPanel();
		/// <summary>
		/// on selects the UAC state to set. ard receives the outcome as an untyped object.
		/// </summary>
		IAction CreateModifyUacSetting(bool on, ActionResultDelegate ard);
		IAction CreateDeviceManager();
		IAction CreateRemoveNetworkShare(string shareName);
		IAction CreateShowNetworkSharePropertySheet(string shareName);
		IAction CreateWindowsFirewall();
		IAction CreateUserAccountControlPanel();
		IAction CreateEnumerateHardwareAction(bool showSplash, bool shouldReset);
		IAction CreateNetworkSharingCenter();
		IAction CreateNetworkConnections();
		IAction CreateDiskCleanup();
		IAction CreateRunManualAutomaticUpdate(bool shouldChangeSetting);
		IAction CreateRunAutomaticUpdate();
		IAction CreateRunAppUpdater(string arguments);
		IAction CreateUpdateEvritraWarrantyInfoAction();
		IAction CreatePrintersAndFaxesFolder();
		IAction CreateShowWindowOSHelp(string searchTerms);
		IAction CreateRunStartMenuLink(string path, string link);
		IAction CreateShowHelpWindow();
		IAction CreateUpdateScriptletsFromServer();
		IAction CreateSaveContentsToFile(object controller);
		/// <summary>
		/// onFinished takes no arguments, so it does not carry the script's result.
		/// </summary>
		IAction CreateRunScriptAction(asapi.Script script, ExecuteOperationDelegate onFinished);
		IAction CreateRunWindowsScriptAction(string scriptCode, string type, bool debugMode);
        IAction CreateWindowsMediaPlayer();
        IAction CreateWindowsMediaPlayerDvd();
        IAction CreateWindowsMediaPlayerAudio();
        IAction CreateWindowsUpdate();

        IAction CreateShowSolutionsLinkPage(string solutionName);
        IAction CreateShowTroubleshooterPage(string troubleshooterName);
		/// <summary>
		/// md5 is the expected hash as a string. bShowToUser controls whether the download is shown
		/// to the user.
		/// </summary>
		IAction CreateDownloadPayloadAction(string payloadId, string url, string md5, string title, string filename, string version, bool bShowToUser);
		IAction CreateRegisterPayloadAction(string name, string url, string hash, string title, string version, string status, bool operationIsDisplayed);
		IAction CreateInstallPayloadAction(string guid, bool waitforexit);
		IAction CreateShowDiagnosticPage();
		IAction CreateDisplayPopupOffer(object scriptletToDisplay, System.Drawing.Point mousePosition);

		/// <summary>
		/// Parameters to CreateDisplayHoverPopup are can be null:
		/// scriptletName is the scriptlet to be displayed, or NULL to re-show the last scriptlet
		/// parentLocation is the coordinates of the control (BOUNDING COORDINATES, usually of an LED icon) used to show the hover popup
		///		parentLocation is relative to the screen and is returned by the control.PointToScreen() Windows Forms method
		/// behavior is an enum which indicates whether or not the hover popup is to re-open after it is closed
		/// </summary>
		IAction CreateDisplayHoverPopup(string scriptletName, System.Drawing.Rectangle parentLocation, HoverPopupBehavior behavior);

		/// <summary>
		/// Matches the popup opened by CreateDisplayHoverPopup through the scriptlet name.
		/// </summary>
		IAction CreateCloseHoverPopup(string scriptletName);
		IAction CreateShowRMAAction(string deviceGuid, string scriptletName);
        IAction CreateExecuteScriptletUrl(string url);
		IAction CreateShowScriptConfirmationPage( string scriptName );
		IAction CreateShowScriptConfirmationPage();
		IAction CreateShowApplicationSettingsPage();
		IAction CreateShowDiskUtilityAppPage();
		IAction CreateShowPerformanceAndConfigurationHistoryPage();
		IAction CreateShowCriticalUpdateHistoryPage();
		IAction CreateShowAlertsPage(bool showAll);
		IAction CreateShowSystemInformationPage();
		IAction CreateShowScanHistoryReportPage();
		IAction CreateShowNetworkAppPage();
		IAction CreateShowHomePage();
		IAction CreateShowHomePageAndClearState();
		IAction CreateShowPreviousPage();
		IAction CreateChangeOpticalDriveFilters();
		IAction CreateShowSystemHealthPage();
		IAction CreateShowCriticalUpdatePage();
		IAction CreateShowOfferDisplayPage();
		IAction CreateShowSystemSecurityPage();
		IAction CreateShowSupportPage();
		IAction CreateShowUtilitiesPage();
		IAction CreateShowScriptRunningPage(string scriptName);
		IAction CreateShowEvritraFingerprintSoftware(string path);
		IAction CreateShowEvritraPowerManager();
		IAction CreateShowActiveProtectionControlPanel();
		IAction CreateShowAboutDialog();
		IAction CreateRebootComputer();
		/// <summary>
		/// The work to perform is passed in as onEnabled, which runs once internet access is
		/// enabled.
		/// </summary>
		IAction CreateExecuteDelegateAfterEnablingInternet(ExecuteOperationDelegate onEnabled);
		IAction CreateShowPrivacyDialog(bool enableInternetAccess);
		IAction CreateShowScriptlet(object category, string scriptletName);
		IAction CreateExitAction();
		IAction CreateRunScreenSaver();
		IAction CreateShowActionItemAddOn(string category, string addOnName);
		IAction CreateShowPanel(string category, string name);
		IAction CreateSetMessageViewed(string messageName, string parentName, string pillarId, bool setViewFlag);
		IAction CreateSetDismissFlag(string messageName, bool value);
		/// <summary>
		/// Pages are identified by an IContextUniqueIdentification, not by a name.
		/// </summary>
		IAction CreateShowPageAddOn(PelviMex.IContextUniqueIdentification pageId);
		/// <summary>
		/// onReload is PelviMex's PropertyUpdateDelegate and is handed through unchanged.
		/// </summary>
		IAction CreateRequestFingerprintInfoUpdate(PelviMex.SystemInformation.PropertyUpdateDelegate onReload);

		//-----------------------------
		// Windows Backup
		//-----------------------------
		IAction CreateLaunchWindowsBackup();
	}
}
