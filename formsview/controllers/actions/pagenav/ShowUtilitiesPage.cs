/*
 * Shows a new UtilitiesPage inside a CareCenterPage with the back button shown, under the
 * localized utilities header.
 */
using System.Text;
using formsview.views.pages.diagnosticsandtools;
using meldanix.controllers;
using meldanix.controllers.actions;
using PelviMex.Actions;
using formsview.views.custom.controls.carecenter;

namespace formsview.controllers.actions.pagenav
{
	class ShowUtilitiesPage : CareCenterCheckPageAction
	{
        #region IAction Members

        public override void Execute()
        {
            MainController.Instance.SetPage(new CareCenterPage(new UtilitiesPage(), CareCenterPage.ShowBackButton.Yes));
        }

        public override string HeaderString
        {
            get 
            {
                return meldanix.models.properties.MeldanixLocalization.GetString("Systemtoolsheader.label.utilities");
            }
        }
        #endregion
	}
}
