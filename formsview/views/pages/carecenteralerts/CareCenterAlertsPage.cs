/*
 * Shows alert scriptlets from the health and security action-item categories, grouped by status,
 * and keeps the tab title showing the number of open issues. The constructor requests a first
 * display, subscribes to alert-cache changes and asks the loader for the Information category.
 * Each change passes DisplayAlerts to the loader's run-complete delegate registration. Each
 * DisplayAlerts pass rebuilds the list of shown alert names, removes alerts from the previous pass
 * that are no longer shown, and switches the empty and ignored placeholder scriptlets on or off.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using meldanix.views.custom.wizard;
using meldanix.views.custom;
using meldanix.views.custom.carecenter;
using meldanix.views.custom.controls.carecenter;
using meldanix.controllers;
using meldanix.models.alerts;
using meldanix.models.scriptlet;
using meldanix.views.templates;
using meldanix.models.properties;
using PelviMex.AddOn;
using meldanix.models.scriptlet.loader;
using meldanix.helpers.externalinterfaces;

namespace formsview.views.pages.carecenteralerts {
    internal class CareCenterAlertsPage : ActionItemDisplayPage {
        /// <summary>
        /// Names shown through this page's DisplayScriptlet; the Contains check before adding keeps
        /// each name only once.
        /// </summary>
        private List<string> displayedScriptletNames_ = new List<string>();
        /// <summary>
        /// Alert names displayed in the latest DisplayAlerts pass; the next pass compares against
        /// it to remove stale items. Placeholder scriptlets are never added here.
        /// </summary>
        private List<string> alertPassNames_ = new List<string>();
        /// <summary>
        /// When true, ignored alerts are listed one by one instead of through the single
        /// IgnoredAlertsPage placeholder.
        /// </summary>
        private bool showAllAlerts;
        /// <summary>
        /// Becomes true on the first Information-category callback, so only that first callback
        /// triggers DisplayAlerts.
        /// </summary>
        private bool informationLoaded;

        public CareCenterAlertsPage(bool showAll) : this(showAll, DisplayStyle.ExpandedActionItem, "ActionItem") {
        }

        public CareCenterAlertsPage(bool showAll, DisplayStyle preferredStyle, string templateName) : base("AlertsPage", preferredStyle, false, templateName) {
            showAllAlerts = showAll;
            // Requesting a display before subscribing fills the page at once instead of waiting
            // for the first cache change.
            OnAlertsCountChanged();
            AlertsCache.Instance.OnAlertsChanged += OnAlertsCountChanged;
            MainController.Instance.ScriptletLoader.LoadCategory(Category.Information, InformationAlertsLoaded);
        }

        #region IDisposable related members

        protected override void Dispose(bool disposing) {
            if (disposing) {
                // Detaching stops the singleton cache from holding this page and raising events
                // into it after disposal.
                AlertsCache.Instance.OnAlertsChanged -= OnAlertsCountChanged;
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Scriptlet display and management

        /// <summary>
        /// Displays a scriptlet and keeps track of which ones are actually displayed.
        ///
        /// This class should use this function instead of using actionItemList_.DisplayScriptlet
        /// as we need the scriptlets we display to be tracked.
        /// </summary>
        /// <param name="script">ViewableScriptlet to display</param>
        public void DisplayScriptlet(ViewableScriptlet script) {
            string scriptName = script.Name;
            if (!displayedScriptletNames_.Contains(scriptName)) {
                displayedScriptletNames_.Add(scriptName);
            }
            // The item list is asked to display the scriptlet even when its name was already
            // tracked.
            actionItemList_.DisplayScriptlet(script);
        }

        /// <summary>
        /// Converts a raw Scriptlet and routes it through the public overload so the name is
        /// tracked too.
        /// </summary>
        private void DisplayScriptlet(Scriptlet script) {
            DisplayScriptlet(ViewableScriptlet.CompleteScriptletConversion(script));
        }

        private void RemoveScriptlet(string name) {
            if (displayedScriptletNames_.Contains(name)) {
                displayedScriptletNames_.Remove(name);
            }
            // The item list is asked to remove the name even if it was never tracked here.
            actionItemList_.RemoveScriptlet(name);
        }
        #endregion

        #region Scriptlet loading and management
        /// <summary>
        /// The previous flag is read before it is set, so later callbacks do nothing. Returning
        /// null supplies no displayer.
        /// </summary>
        private ScriptletDisplayer InformationAlertsLoaded(System.Collections.Generic.List<ViewableScriptlet> all) {
            bool oldInformationLoadedState = informationLoaded;
            informationLoaded = true;
            if (!oldInformationLoadedState) {
                DisplayAlerts();
            }
            return null;
        }
        private void DisplayEmptyAlertsScriptlet() {
            ScriptletLoader loader = MainController.Instance.ScriptletLoader;
            Scriptlet emptyAlertsScriptlet = loader.GetLoadedScriptlet("EmptyAlertPage");
            // If the loader has no scriptlet of this name, no placeholder is shown.
            if (emptyAlertsScriptlet != null) {
                DisplayScriptlet(emptyAlertsScriptlet);
            }
        }

        private void DisplayIgnoredAlertsScriptlet() {
            ScriptletLoader loader = MainController.Instance.ScriptletLoader;
            Scriptlet ignoredAlertsScriptlet = loader.GetLoadedScriptlet("IgnoredAlertsPage");
            if (ignoredAlertsScriptlet != null) {
                DisplayScriptlet(ignoredAlertsScriptlet);
            }
        }

        #endregion

        #region Alert management
        private void OnAlertsCountChanged() {
            MainController.Instance.ScriptletLoader.RegisterAndRunScriptletRunCompleteDelegate(DisplayAlerts);
        }

        private void DisplayAlerts() {
            // A display queued before the page was replaced (and disposed) finds nothing to show.
            if (IsDisposed)
                return;
            ScriptletLoader loader = MainController.Instance.ScriptletLoader;
            // The old list is kept aside and a fresh one is filled by this pass's
            // DisplayAlertsByStatus calls.
            List<string> previousAlertPassNames = alertPassNames_;
            alertPassNames_ = new List<string>();
            int totalAlertsDisplayed = 0;
            int totalIssues = 0;
            bool hasIgnoredAlerts = false;
            List<ViewableScriptlet> allticks = loader.GetLoadedCategory(Category.HealthActionItem);
            // The call order sets the display order: serious health alerts, serious security
            // alerts, then the ones the user does not care about, health before security.
            DisplayAlertsByStatus(allticks, ActionItemStatus.meldanixScriptletFoundSomethingSerious, ref totalAlertsDisplayed, ref totalIssues, ref hasIgnoredAlerts);
            List<ViewableScriptlet> allSecticks = loader.GetLoadedCategory(Category.SecurityActionItem);
            DisplayAlertsByStatus(allSecticks, ActionItemStatus.meldanixScriptletFoundSomethingSerious, ref totalAlertsDisplayed, ref totalIssues, ref hasIgnoredAlerts);
            DisplayAlertsByStatus(allticks, ActionItemStatus.meldanixScriptletFoundSomethingSeriousButTheUserDoesntCare, ref totalAlertsDisplayed, ref totalIssues, ref hasIgnoredAlerts);
            DisplayAlertsByStatus(allSecticks, ActionItemStatus.meldanixScriptletFoundSomethingSeriousButTheUserDoesntCare, ref totalAlertsDisplayed, ref totalIssues, ref hasIgnoredAlerts);

            // DisplayAlertsByStatus sets hasIgnoredAlerts whichever status it was asked for, so
            // the earlier scans already detect ignored alerts.
            if (hasIgnoredAlerts && !showAllAlerts) {
                DisplayIgnoredAlertsScriptlet();
                // The placeholder counts as a displayed alert but adds no issues. With only
                // ignored alerts and showAllAlerts false, the title ends in " (0)" and the empty
                // page is not shown.
                totalAlertsDisplayed++;
            } else if (hasIgnoredAlerts && showAllAlerts) {
                DisplayAlertsByStatus(allticks, ActionItemStatus.meldanixScriptletProblemWasIgnored, ref totalAlertsDisplayed, ref totalIssues, ref hasIgnoredAlerts);
                DisplayAlertsByStatus(allSecticks, ActionItemStatus.meldanixScriptletProblemWasIgnored, ref totalAlertsDisplayed, ref totalIssues, ref hasIgnoredAlerts);
            } else {
                RemoveScriptlet("IgnoredAlertsPage");
            }

            if (totalAlertsDisplayed == 0) {
                DisplayEmptyAlertsScriptlet();
            } else {
                RemoveScriptlet("EmptyAlertPage");
            }

            // Removes alerts shown last pass but not this one, for example an alert that became
            // ignored while showAllAlerts is false.
            foreach (string previousName in previousAlertPassNames) {
                if (!alertPassNames_.Contains(previousName)) {
                    RemoveScriptlet(previousName);
                }
            }

            // The title is rebuilt on each pass, so the count is never appended twice.
            Text = MeldanixLocalization.GetString("CUIWindow.tablink.alerts");
            if (totalAlertsDisplayed > 0) {
                Text += String.Format(" ({0})", totalIssues);
            }
        }

        /// <summary>
        /// Shows every scriptlet with the requested status, records its name, counts one alert and
        /// adds its failed check results minus its ignored ones. For example, 5 failed and 2
        /// ignored add 3 issues.
        /// </summary>
        private void DisplayAlertsByStatus(List<ViewableScriptlet> allScriptlets, ActionItemStatus status, ref int alertCount, ref int issueCount, ref bool hasIgnoredAlerts) {
            foreach (ViewableScriptlet tick in allScriptlets) {
                if (tick.Scriptlet.Status == status) {
                    DisplayScriptlet(tick);
                    alertPassNames_.Add(tick.Name);
                    alertCount++;
                    issueCount += tick.Scriptlet.GetTotalFailedCheckResultCount() - tick.Scriptlet.GetIgnoredFailedCheckResultCount();
                }
                // Checked for every scriptlet, not only those of the requested status.
                if (tick.Scriptlet.Status == ActionItemStatus.meldanixScriptletProblemWasIgnored) {
                    hasIgnoredAlerts = true;
                }
            }
        }

        #endregion
    }
}
