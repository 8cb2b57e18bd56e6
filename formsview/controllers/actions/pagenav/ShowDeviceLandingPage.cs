/*
 * Shows the device landing page inside a CareCenterPage frame with no back-button argument.
 */
using meldanix.controllers.actions;
using meldanix.models.properties;
using meldanix.controllers;
using formsview.views.pages.devicepage;
using formsview.views.custom.controls.carecenter;

namespace formsview.controllers.actions.pagenav
{
    class ShowDeviceLandingPage : meldanix.controllers.actions.CareCenterCheckPageAction
    {
        public override void Execute()
        {
                // The frame is built for every style; the style setting is not read here.
                MainController.Instance.SetPage(new CareCenterPage(
                    new DeviceLandingPage()));
        }

        #region PageAction Members
        public override string HeaderString
        {
            get { return MeldanixLocalization.GetString("Device"); }
        }
        #endregion
    }
}
