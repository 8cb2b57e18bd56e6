/*
 * Shows the network app inside a CareCenterPage frame with a back button, whatever the main page
 * style.
 */
using meldanix.controllers.actions;
using meldanix.models.properties;
using meldanix.controllers;

using formsview.views.custom.controls.carecenter;
using meldanix.apps.networkapp;

namespace formsview.controllers.actions.pagenav
{
    class ShowNetworkAppPage : meldanix.controllers.actions.CareCenterCheckPageAction
    {

        public override void Execute()
        {
            // The network app comes from the meldanix apps namespace and is framed like the disk
            // utility app's non-Curved case.
            MainController.Instance.SetPage(new CareCenterPage(
                new NetworkApp(), CareCenterPage.ShowBackButton.Yes));
        }

        #region PageAction Members
        public override string HeaderString
        {
            // Unlike its siblings, this header is a fixed string, not a MeldanixLocalization
            // lookup, so it is the same in every language.
            get { return "Network Troubleshooting"; }
        }
        #endregion
    }
}
