/*
 * Shows the troubleshooting page inside a CareCenterPage frame with a back button, whatever the
 * main page style.
 */
using meldanix.controllers.actions;
using meldanix.models.properties;
using meldanix.controllers;
using formsview.views.pages.diagnosticsandtools;
using formsview.views.custom.controls.carecenter;

namespace formsview.controllers.actions.pagenav
{
    class ShowMoreTroubleshootingPage : meldanix.controllers.actions.CareCenterCheckPageAction
    {
        public override void Execute()
        {
            // ShowBackButton.Yes matches the other "more" pages, which are also framed with a back
            // button.
            MainController.Instance.SetPage(new CareCenterPage(
                new MoreTroubleshootingPage(),CareCenterPage.ShowBackButton.Yes));

        }

        #region PageAction Members
        public override string HeaderString
        {
            get { return MeldanixLocalization.GetString("Troubleshooting.title"); }
        }
        #endregion
    }
}
