/*
 * Maps page names sent from scriptlets to page-changing actions and runs those actions on the main
 * controller's asynchronous queue. A static table, built once when the type is initialized, links
 * each name to a delegate that builds an action from the installed action factory, sometimes using
 * an argument string. ChangePage looks the name up, builds the action at once and queues the
 * factory's ExecuteAction for it. Names missing from the table, and delegates that return null, do
 * nothing.
 */
using System;
using System.Collections.Generic;
using meldanix.models.scriptlet.external;
using meldanix.models.scriptlet.customproperties;
using meldanix.models.scriptlet.loader;
using meldanix.helpers.externalinterfaces;
using PelviMex.Actions;

namespace meldanix.models.scriptlet.actions {
    /// <summary>
    /// This class is used to provide context sensitive page changing within additional
    /// scriptlets.
    /// </summary>
    internal class PageChanger {
        private static MeldanixLog LOG = MeldanixLog.GetLogger(typeof(PageChanger));
        /// <summary>
        /// Takes the argument string given to ChangePage; most entries ignore it.
        /// </summary>
        private delegate IAction ChangePageDelegate(String args);

        #region static initialization

        /// <summary>
        /// Same as the two-argument form with an empty argument string.
        /// </summary>
        public static void ChangePage(String pageName) {
            ChangePage(pageName, "");
        }

        public static void ChangePage(String pageName, String args) {
            // Lookup is exact and case-sensitive, so callers must match the keys below, including
            // the all-lowercase launchcriticalupdatehistorypage.
            if (pages_.ContainsKey(pageName)) {
                // The action is created on the caller's thread; only its execution is deferred.
                IAction action = pages_[pageName](args);
                // Read again at call time, so execution uses the factory installed now, while the
                // creation delegates use the one captured when the table was built.
                ActionFactoryInterface factory = ActionFactoryManager.Get;
                if (action != null) {
                    MainControllerInterface mainController = MainControllerStorage.Get;
                    // Returns before the page changes; the action runs whenever the main
                    // controller works through its queue.
                    mainController.QueueAsynchronousProcess(
                        delegate() {
                            factory.ExecuteAction(action);
                        }
                    );
                }
            }
        }

        private static Dictionary<string, ChangePageDelegate> GetPageDefinitions() {
            Dictionary<string, ChangePageDelegate> result = new Dictionary<string, ChangePageDelegate>();
            // Captured once by every delegate below, so ActionFactoryManager.Set must run before
            // PageChanger is first used; a later Set does not change how actions are created.
            ActionFactoryInterface factory = ActionFactoryManager.Get;

            // Always runs the fixed backgroundmon.xml script and ignores the argument, unlike
            // ScriptRunningPage, which runs the script named in args.
            result.Add("HardwareScanPage", delegate(String args) {
                return factory.CreateShowScriptRunningPage("scripts\\backgroundmon.xml");
            });
            // Builds the same action as ApplicationSettingsPage; FreeSpace and DriveSpaceManager
            // are another such pair of aliases.
            result.Add("HardwareCheckSettings", delegate(String args) {
                return factory.CreateShowApplicationSettingsPage();
            });
            result.Add("FreeSpace", delegate(String args) {
                return factory.CreateShowDiskUtilityAppPage();
            });
            result.Add("ShowAllAlerts", delegate(String args) {
                return factory.CreateShowAlertsPage(true);
            });
            result.Add("SysInfo", delegate(String args) {
                return factory.CreateShowSystemInformationPage();
            });
            result.Add("DiagnosticHistory", delegate(String args) {
                return factory.CreateShowScanHistoryReportPage();
            });
            result.Add("NetworkTroubleShooting", delegate(String args) {
                return factory.CreateShowNetworkAppPage();
            });
            result.Add("ApplicationSettingsPage", delegate(String args) {
                return factory.CreateShowApplicationSettingsPage();
            });
            result.Add("HomePage", delegate(String args) {
                return factory.CreateShowHomePage();
            });
            // Passes the argument string through to the factory, as TroubleshooterPage,
            // GotoMessage and ScriptRunningPage also do.
            result.Add("SolutionsLinks", delegate(String args) {
                return factory.CreateShowSolutionsLinkPage(args);
            });
            result.Add("TroubleshooterPage", delegate(String args) {
                return factory.CreateShowTroubleshooterPage(args);
            });
            result.Add("BackButton", delegate(String args) {
                return factory.CreateShowPreviousPage();
            });
            // Returning null makes ChangePage queue nothing, so this name is accepted but has no
            // effect here.
            result.Add("RestartFromExistingState", delegate(String args) {
                return null;
            });
            result.Add("RestartFromHomePage", delegate(String args) {
                return factory.CreateShowHomePageAndClearState();
            });
            result.Add("DiagnosticPage", delegate(String args) {
                return factory.CreateShowDiagnosticPage();
            });
            result.Add("DriveSpaceManager", delegate(String args) {
                return factory.CreateShowDiskUtilityAppPage();
            });
            // The only entry that builds its action without the factory, going through
            // MessageSummary instead.
            result.Add("GotoMessage", delegate(String args) {
                return MessageSummary.GetPagenavActionForMessage(args);
            });
            result.Add("PerformanceAndConfigurationHistory", delegate(String args) {
                return factory.CreateShowPerformanceAndConfigurationHistoryPage();
            });
            result.Add("launchcriticalupdatehistorypage", delegate(String args) {
                return factory.CreateShowCriticalUpdateHistoryPage();
            });
            result.Add("SystemHealth", delegate(String args) {
                return factory.CreateShowSystemHealthPage();
            });
            result.Add("CriticalUpdates", delegate(String args) {
                return factory.CreateShowCriticalUpdatePage();
            });
            result.Add("OfferDisplay", delegate(String args) {
                return factory.CreateShowOfferDisplayPage();
            });
            result.Add("SystemSecurity", delegate(String args) {
                return factory.CreateShowSystemSecurityPage();
            });
            result.Add("SupportPage", delegate(String args) {
                return factory.CreateShowSupportPage();
            });
            result.Add("UtilitiesPage", delegate(String args) {
                return factory.CreateShowUtilitiesPage();
            });
            result.Add("ScriptRunningPage", delegate(String args) {
                return factory.CreateShowScriptRunningPage(args);
            });
            result.Add("ScriptConfirmationPage", delegate(String args) {
                return factory.CreateShowScriptConfirmationPage();
            });

            return result;
        }
        #endregion
        #region implementations

        /// <summary>
        /// This static initializer runs once, after LOG is set, and fills the table that ChangePage
        /// only reads afterward.
        /// </summary>
        private static Dictionary<String, ChangePageDelegate> pages_ = GetPageDefinitions();
        #endregion
    }
}
