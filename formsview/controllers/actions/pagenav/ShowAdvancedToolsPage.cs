/*
 * Shows the advanced tools page inside a CareCenterPage frame with no back-button argument, and
 * makes the frame fill its container.
 */
using meldanix.controllers.actions;
using meldanix.models.properties;
using formsview.views.pages.advancedtools;
using meldanix.controllers;
using formsview.views.custom.controls.carecenter;

namespace formsview.controllers.actions.pagenav
{
    internal class ShowAdvancedToolsPage : CareCenterCheckPageAction
    {
        #region PageAction Members
        public override string HeaderString
        {
            get { return MeldanixLocalization.GetString("AdvancedToolsPage.title"); }
        }

        public override void Execute()
        {
            CareCenterPage careCenterPage = new CareCenterPage(new AdvancedToolsPage());
            // Docking the frame to fill lets the inner page take the whole area that SetPage
            // places it in.
            careCenterPage.Dock = System.Windows.Forms.DockStyle.Fill;
            MainController.Instance.SetPage(careCenterPage);
        }
        #endregion
    }
}
