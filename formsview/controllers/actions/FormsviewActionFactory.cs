/*
 * Maps each navigation request from the shared ActionFactory onto a concrete page action in this
 * assembly's pagenav namespace, or onto a utility action for the About dialog. Callers get back an
 * IAction and run it later. Most overrides just construct the matching page action with no
 * arguments. Script-running requests are split into a script name and a description first.
 * Scriptlet requests are type-checked, and an error action is returned when the category is not a
 * scriptlet Category.
 */
using System;
using meldanix.controllers.actions;
using meldanix.controllers.actions.utility;
using meldanix.controllers.actions.pagenav;
using PelviMex.Actions;
using asapi;
using meldanix.models.properties;
using meldanix.models.properties.commandline;
using meldanix.models.scriptlet;
using meldanix.models.utilities.workerthread;
using meldanix.views.pages.device;
using meldanix.views.pages.advancedtools;

namespace formsview.controllers.actions
{
    class FormsviewActionFactory : ActionFactory
    {
        /// <summary>
        /// Only the script name is known here, so the page action's two other constructor arguments
        /// are passed as null.
        /// </summary>
        public override IAction CreateShowScriptConfirmationPage(string scriptName)
        {
            return new pagenav.ShowScriptConfirmationPage(scriptName, null, null);
        }


        /// <summary>
        /// Overload for callers that have no script name; uses the page action's parameterless
        /// constructor.
        /// </summary>
        public override PelviMex.Actions.IAction CreateShowScriptConfirmationPage()
        {
            return new pagenav.ShowScriptConfirmationPage();
        }

        public override PelviMex.Actions.IAction CreateShowPerformanceAndConfigurationHistoryPage()
        {
            return new pagenav.ShowPerformanceAndConfigurationHistoryPage();
        }

        public override PelviMex.Actions.IAction CreateShowAlertsPage(bool showAll)
        {
            return new pagenav.ShowAlertsPage(showAll);
        }

        public override PelviMex.Actions.IAction CreateShowScanHistoryReportPage()
        {

            return new pagenav.ShowScanHistoryReportPage();
        }

        public override PelviMex.Actions.IAction CreateShowHomePage()
        {
            return new pagenav.ShowHomePage();
        }

        /// <summary>
        /// Unlike CreateShowHomePage, the returned action clears the reboot state and reloads the
        /// Information scriptlet category before it shows the home page.
        /// </summary>
        public override PelviMex.Actions.IAction CreateShowHomePageAndClearState()
        {
            return pagenav.ShowHomePage.ResetRebootStatus();
        }

        public override PelviMex.Actions.IAction CreateShowDiagnosticPage()
        {
            return new pagenav.ShowDiagnosticPage();
        }

        public override PelviMex.Actions.IAction CreateShowSystemHealthPage()
        {
            return new pagenav.ShowSystemHealthPage();
        }

        public override PelviMex.Actions.IAction CreateShowSystemSecurityPage()
        {
            return new pagenav.ShowSystemSecurityPage();
        }

        public override PelviMex.Actions.IAction CreateShowUtilitiesPage()
        {
            return new pagenav.ShowUtilitiesPage();
        }

        /// <summary>
        /// The argument may carry a description after a '|': "diskcheck|Check disks" gives script
        /// "diskcheck" with override "Check disks". Without a '|' the whole string is the script
        /// name and the override stays null. Text after a second '|' is dropped, because only
        /// names[0] and names[1] are read. scriptName must not be null, since Split is called on
        /// it.
        /// </summary>
        public override PelviMex.Actions.IAction CreateShowScriptRunningPage(string scriptName)
        {
            string[] names = scriptName.Split('|');
            String descriptionOverride = null;
            if (names.Length > 1)
            {
                descriptionOverride = names[1];
                scriptName = names[0];
            }
            return new pagenav.ShowScriptRunningPage(scriptName, descriptionOverride);
        }

        /// <summary>
        /// The category arrives as an Object. It is used only when it is a meldanix scriptlet
        /// Category.
        /// </summary>
        public override PelviMex.Actions.IAction CreateShowScriptlet(Object category, String scriptletName)
        {
            if (category is meldanix.models.scriptlet.Category)
                return new pagenav.ShowScriptletOnPage(category as meldanix.models.scriptlet.Category, scriptletName);
            // Any other category type yields an ErrorAction instead of a page. Its message joins
            // the method name, the category's string form and the scriptlet name.
            return new meldanix.controllers.actions.utility.ErrorAction("CreateShowScriptlet " + category + " " + scriptletName);
        }

        public override PelviMex.Actions.IAction CreateShowSystemInformationPage()
        {
            return new pagenav.ShowSystemInformationPage();
        }

        public override PelviMex.Actions.IAction CreateShowDiskUtilityAppPage()
        {
            return new pagenav.ShowDiskUtilityAppPage();
        }

        /// <summary>
        /// Builds the same page action as CreateShowCriticalUpdateMessageHistory.
        /// </summary>
        public override PelviMex.Actions.IAction CreateShowCriticalUpdateHistoryPage()
        {
            return new pagenav.ShowCriticalMessageUpdateHistoryPage();
        }

        public override PelviMex.Actions.IAction CreateShowNetworkAppPage()
        {
            return new pagenav.ShowNetworkAppPage();
        }

        /// <summary>
        /// Builds the same page action as CreateShowCriticalUpdateHistoryPage.
        /// </summary>
        public override PelviMex.Actions.IAction CreateShowCriticalUpdateMessageHistory()
        {
            return new pagenav.ShowCriticalMessageUpdateHistoryPage();
        }

        public override PelviMex.Actions.IAction CreateShowSupportPage()
        {
            return new pagenav.ShowSupportPage();
        }

        public override PelviMex.Actions.IAction CreateShowSolutionsLinkPage(string solutionName)
        {
            return new pagenav.ShowSolutionsLinkPage(solutionName);
        }

        public override PelviMex.Actions.IAction CreateShowApplicationSettingsPage()
        {
            return new pagenav.ShowApplicationSettingsPage();
        }

        public override PelviMex.Actions.IAction CreateShowTroubleshooterPage(string troubleshooterName)
        {
            return new pagenav.ShowTroubleshooterPage(troubleshooterName);
        }

        public override PelviMex.Actions.IAction CreateShowAboutDialog()
        {
            // Comes from the utility namespace, not pagenav, because it opens a dialog rather than
            // replacing the current page.
            return new utility.ShowAboutDialog();
        }
    }
}
