/*
 * Shows the diagnostics view that suits the configured main page style. The CareCenter styles show
 * DeviceLandingPage without a frame. LogoCertification and Homeflix frame
 * SystemToolsDiagnosticPage with a back button. Curved asks the view controller's PageManager for
 * the Diagnostics page and highlights its link-panel button. Every other style falls back to
 * HomePage.
 */
using meldanix.controllers.actions;
using meldanix.models.properties;
using formsview.views.pages.diagnosticsandtools;
using meldanix.models.scriptlet;
using meldanix.controllers;
using meldanix.controllers.actions.pagenav;
using formsview.views.pages.devicepage;
using formsview.views.custom.controls.carecenter;
using formsview.views.pages.home;





using formsview.views.pages.actionitemview;




namespace formsview.controllers.actions.pagenav
{
    class ShowDiagnosticPage : meldanix.controllers.actions.CareCenterCheckPageAction
    {
        public override void Execute()
        {
            // For CareCenter and CareCenterDarkBackground the diagnostics entry point is the
            // device landing page, set without a CareCenterPage frame.
            if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.CareCenter ||
                AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.CareCenterDarkBackground)
            {

                MainController.Instance.SetPage(new DeviceLandingPage());
            }
            else if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.LogoCertification ||
                     AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.Homeflix)
            {
                // For LogoCertification and Homeflix the system tools diagnostic page is framed
                // with a back button.
                MainController.Instance.SetPage(new CareCenterPage(
                    new SystemToolsDiagnosticPage(),CareCenterPage.ShowBackButton.Yes));
            }
            else if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.Curved)
            {
                // Curved style does not build the page directly. It gets it from the PageManager
                // through the ActionItemView factory for Category.Diagnostics, then marks the
                // "diagntools" link-panel button as current, so the panel matches the shown page.
                MainController.Instance.SetPage(MainController.Instance.ViewController.PageManager.getPage(ActionItemView.getPageFactory(Category.Diagnostics)));
                MainController.Instance.ViewController.SetCurrentLinkPanelButton("diagntools");
            }
            else
            {
                // Styles with no diagnostics page of their own show the plain home page.
                MainController.Instance.SetPage(new HomePage());
            }
        }

        #region PageAction Members
        public override string HeaderString
        {
            get { return MeldanixLocalization.GetString("Homebutton.diagntools.title"); }
        }
        #endregion
    }
}
