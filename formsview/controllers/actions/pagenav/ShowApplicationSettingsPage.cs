/*
 * Shows the application settings page in a frame chosen by the main page style. If a Type was
 * given at construction, the settings page is built with it as its entry point. The Curved style
 * gets a CurvedCareCenterPage with a back button. The four CareCenter-like styles get a
 * CareCenterPage with a back button. Any other style shows the settings page without a frame.
 */
using System;
using System.Text;

using meldanix.controllers.actions;
using meldanix.models.properties;
using formsview.views.pages.advancedtools;
using meldanix.controllers;
using formsview.views.custom.controls.carecenter;
using System.Windows.Forms;
using System.CodeDom;


namespace formsview.controllers.actions.pagenav
{
    class ShowApplicationSettingsPage : meldanix.controllers.actions.CareCenterCheckPageAction
    {
            /// <summary>
            /// Stays null when the parameterless constructor is used; Execute then builds
            /// ApplicationSettingsPage without an entry point.
            /// </summary>
            private System.Type entry;

            public ShowApplicationSettingsPage()
            {
            }   
            public ShowApplicationSettingsPage(System.Type entryPoint)
            {
                entry = entryPoint;
            }

            #region PageAction Members
            /// <summary>
            /// The same null check on entry is repeated in each branch, so the entry point is
            /// passed through whichever frame is chosen.
            /// </summary>
            public override void Execute()
            {


                // Curved is tested first and needs its own frame type, CurvedCareCenterPage, which
                // has its own ShowBackButton enum.
                if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.Curved)
                {

                    MainController.Instance.SetPage(new CurvedCareCenterPage(
                            entry == null ? (UserControl)new ApplicationSettingsPage() : (UserControl)new ApplicationSettingsPage(entry),
                                CurvedCareCenterPage.ShowBackButton.Yes));
                }
                else if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.CareCenter ||
                        AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.CareCenterDarkBackground ||
                        AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.LogoCertification ||
                        AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.Homeflix)
                {
                    // CareCenter, CareCenterDarkBackground, LogoCertification and Homeflix all
                    // share the standard CareCenterPage frame with a back button.
                    MainController.Instance.SetPage(new CareCenterPage(
                            entry == null ? (UserControl)new ApplicationSettingsPage() : (UserControl)new ApplicationSettingsPage(entry),
                                CareCenterPage.ShowBackButton.Yes));
                }
                else
                {
                    // Every remaining style, for example Touch, sets the settings control directly
                    // as the page, with no frame and no back button.
                    MainController.Instance.SetPage(entry == null ? (UserControl)new ApplicationSettingsPage() : (UserControl)new ApplicationSettingsPage(entry));
                }
            }

            public override string HeaderString
            {
                get { return MeldanixLocalization.GetString("ApplicationSettings.title"); }
            }

          
            #endregion
        }
}
