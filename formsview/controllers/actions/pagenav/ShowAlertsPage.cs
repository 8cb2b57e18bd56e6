/*
 * Replaces the current page with an alerts view whose type depends on the configured main page
 * style. The CareCenter, Homeflix and LogoCertification styles use CareCenterAlertsPage, which
 * honors the show-all flag given at construction. Every other style gets the plain AlertsPage,
 * which does not receive the flag.
 */
using meldanix.controllers;
using meldanix.controllers.actions;
using meldanix.models.properties;
using formsview.views.pages.alerts;
using meldanix.models.alerts;


namespace formsview.controllers.actions.pagenav
{
    /// <summary>
    /// RHS Alerts: Filter, and more alerts...
    /// </summary>
    internal class ShowAlertsPage : meldanix.controllers.actions.CareCenterCheckPageAction
    {
        /// <summary>
        /// Set once by the constructor and read only when a CareCenterAlertsPage is built.
        /// </summary>
        private bool showAllAlerts;
        public ShowAlertsPage(bool showall)
            : base()
        {
            showAllAlerts = showall;
        }
        /// <summary>
        /// The parameterless form means "do not show all alerts".
        /// </summary>
        public ShowAlertsPage()
            : this(false)
        {
            
        }
        /// <summary>
        /// The current page is cleared before either branch runs, so nothing from the previous page
        /// is left in place while the new one is built.
        /// </summary>
        public override void Execute()
        {
            // Reset page
            MainController.Instance.ClearPage();

            // CareCenter, Homeflix and LogoCertification (handle their alerts separately)
            if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.CareCenter ||
                AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.Homeflix ||
                AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.LogoCertification )
            {
                // These three styles receive the show-all flag; return here so the plain
                // AlertsPage below is not also set.
                MainController.Instance.SetPage(
                    new formsview.views.pages.carecenteralerts.CareCenterAlertsPage(showAllAlerts) );
                return;
            }

            // Fallback for every other style; showAllAlerts has no effect on this page.
            MainController.Instance.SetPage(
                new formsview.views.pages.alerts.AlertsPage());
        }

        #region PageAction Members
        public override string HeaderString
        {
            get { return MeldanixLocalization.GetString("DeviceAlertsPage.title"); }
        }
        #endregion

    }
}
