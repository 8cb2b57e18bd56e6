/*
 * Shows the run-script page inside a CareCenterPage frame with a back button, whatever the main
 * page style.
 */
using meldanix.models.properties;
using meldanix.controllers;
using formsview.views.custom.controls.carecenter;
using formsview.views.pages.diagnosticsandtools;

namespace formsview.controllers.actions.pagenav
{
    class ShowCareCenterRunScriptPage : meldanix.controllers.actions.CareCenterCheckPageAction
    {
        public override void Execute()
        {
            // ShowBackButton.Yes gives the user a way back from the script page.
            MainController.Instance.SetPage(new CareCenterPage(
                        new CareCenterRunScriptPage(), CareCenterPage.ShowBackButton.Yes));
        }

        #region PageAction Members
        public override string HeaderString
        {
            get { return MeldanixLocalization.GetString("RunScriptPage.title"); }
        }
        #endregion
    }
}
