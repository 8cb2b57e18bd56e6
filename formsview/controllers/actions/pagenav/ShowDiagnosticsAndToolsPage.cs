/*
 * Shows the diagnostics-and-tools page inside a CareCenterPage frame with no back-button argument.
 */
using meldanix.controllers.actions;
using meldanix.models.properties;
using formsview.views.pages.diagnosticsandtools;
using meldanix.controllers;
using formsview.views.custom.controls.carecenter;

namespace formsview.controllers.actions.pagenav
{
    class ShowDiagnosticsAndToolsPage : meldanix.controllers.actions.CareCenterCheckPageAction
    {
        public override void Execute()
        {
                // The frame is built for every style; the style setting is not read here.
                MainController.Instance.SetPage(new CareCenterPage(
                new DiagnosticsAndToolsPage()));
        }

        #region PageAction Members
        public override string HeaderString
        {
            get { return MeldanixLocalization.GetString("DiagnToolsPage.title"); }
        }
        #endregion
    }
}
