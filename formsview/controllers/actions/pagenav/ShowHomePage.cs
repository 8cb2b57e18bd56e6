/*
 * Resets navigation to the starting page. The page depends on command-line options first, then on
 * the main page style. The help-and-support and system-information options are read once in the
 * constructor, while the sandbox option is read each time Execute runs. Execute clears the page
 * history before any page is chosen. The ResetRebootStatus factory also clears the reboot state
 * and reloads the Information scriptlets first. Some branches end without setting a page, as noted
 * below.
 */
using meldanix.controllers.actions;
using formsview.views.pages.home;
using meldanix.models.properties;
using formsview.views.pages.sysinfo;
using formsview.views.pages.home.touch;
using formsview.views.pages.device;
using asapi;
using meldanix.controllers;
using meldanix.models.properties.commandline;
using formsview.views.pages.home.carecenter;
using formsview.views.custom.controls.carecenter;
using formsview.views.pages.home.systemtools;

using meldanix.models.alerts;
using meldanix.models.scriptlet.loader;
using meldanix.models.scriptlet.controller;
using meldanix.controllers.actions.utility;
using formsview.views.pages.home.veldarex;
using formsview.views.pages.home.gaming;
using meldanix.models.scriptlet;
using formsview.views.pages.harddrive;
using formsview.views.pages.home.lttlite;
using formsview.views.pages.actionitemview;

namespace formsview.controllers.actions.pagenav
{
    class ShowHomePage : meldanix.controllers.actions.CareCenterCheckPageAction
    {
        /// <summary>
        /// Captured at construction; Execute and HeaderString see the options as they were when
        /// this action was created.
        /// </summary>
        CommandLineOption hasOption;
        CommandLineOption sysinfoOption;
        // HAS specific

        public ShowHomePage()
        {
            hasOption = MainController.Instance.CommandLineManager.
                 GetGivenOptionFromString("helpandsupport");


            sysinfoOption = MainController.Instance.CommandLineManager.
                GetGivenOptionFromString("systeminformation");

        }


        /// <summary>
        /// Set only through ResetRebootStatus; the public constructor leaves it false.
        /// </summary>
        private bool shouldResetRebootStatus_ = false;

        /// <summary>
        /// Returns a home-page action that also clears the reboot state when executed.
        /// </summary>
        public static ShowHomePage ResetRebootStatus()
        {
            ShowHomePage r = new ShowHomePage();
            r.shouldResetRebootStatus_ = true;
            return r;
        }

        public override void Execute()
        {
            if (shouldResetRebootStatus_)
            {
                ApplicationStatus.Instance.ClearRebootState();
                // The reload is started with a completion delegate that returns null, so nothing
                // is done when loading ends.
                MainController.Instance.ScriptletLoader.ReloadCategory(Category.Information, new OnCompleteDelegate(loaded => null));
            }
            // History is cleared on every run, before any branch, so the home page becomes the
            // start of back navigation even when no page is set below.
            MainController.Instance.ActionManager.PageHistory.Clear();

            // Sandbox mode overrides everything else, including the help-and-support and
            // system-information options.
            CommandLineOption sandbox = MainController.Instance.CommandLineManager.GetGivenOptionFromString("sandbox");
            if (sandbox != null)
            {
                MainController.Instance.SetPage(new SandBoxPage());
                return;
            }

            else if (hasOption != null)
            {
                AlertsCache al = AlertsCache.Instance;
                // The help-and-support option's argument is turned into a DeviceCapability. The
                // device page is shown, after the alerts cache is refreshed, only when that
                // capability differs from DeviceCapability.INVALID().
                DeviceCapability cap = new DeviceCapability(hasOption.Argument);
                if (cap.operatorNotEquals(DeviceCapability.INVALID()))
                {
                    AlertsCache.Instance.Refresh();
                    MainController.Instance.SetPage(new HASDevicePage(cap));
                    return;
                }
                // With an invalid capability this returns without setting a page, and the
                // style-based pages below are not tried.
                return;
            }

            // oem mode
            else if (sysinfoOption != null)
            {
                // System-information mode shows only that page; HeaderString is also empty in this
                // mode.
                MainController.Instance.SetPage(new SystemInformationPage());
                return;
            }

            //touch
            if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.Touch)
            {
                // The style checks run in this order, so Touch wins over the IS_ZALVOLOR flag, and
                // that flag wins over every style tested after it.
                MainController.Instance.SetPage(new TouchHomePage());
            }
            //Austrialian
            else if (AppSetting.IS_ZALVOLOR.BoolValue)
            {
                // When IS_ZALVOLOR is on, its home page is shown in a CareCenterPage frame,
                // whatever style comes later in the chain.
                MainController.Instance.SetPage(new CareCenterPage(new formsview.views.pages.home.zalvolor.ZalvolorHomePage()));
            }


                //franken-carecenter
            else if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.CareCenterDarkBackground)
            {
                // CareCenterDarkBackground opens on the hard drive landing page in a
                // CareCenterPage frame.
                MainController.Instance.SetPage(new CareCenterPage(new HardDriveLandingPage()));
            }


                //carecenter
            else if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.CareCenter)
            {
                MainController.Instance.SetPage(new CareCenterHomePage());
            }
            else if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.Gaming)
            {
                MainController.Instance.SetPage(new GamingHomePage());
            }

            else if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.VeldaRex)
            {
                MainController.Instance.SetPage(new VeldarexHomePage());
            }
            else if ((AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.Homeflix) ||
                (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.LogoCertification))
            {
                // Turn off backgroundmon if applicable
                {
                    // For Homeflix and LogoCertification the system tools home page is shown only
                    // when the "backgroundmon" option was not given. With that option present, no
                    // page is set.
                    if (!MainController.Instance.CommandLineManager.HasGivenOption("backgroundmon"))
                    {
                        MainController.Instance.SetPage(new SystemToolsHomePage());
                        return;
                    }
                }
            }
            else if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.Curved)
            {
                // Curved gets the LttLite home page through the PageManager and marks the "home"
                // link-panel button as current to match.
                MainController.Instance.SetPage(MainController.Instance.ViewController.PageManager.getPage(LttLiteHomePage.getPageFactory()));
                MainController.Instance.ViewController.SetCurrentLinkPanelButton("home");
            }
            else
            {
                // Any style not handled above shows the plain HomePage.
                MainController.Instance.SetPage(new HomePage());
            }
        }

        #region PageAction Members
        public override string HeaderString
        {
            // Empty in system-information mode, otherwise the localized home title.
            get { if (sysinfoOption == null) { return MeldanixLocalization.GetString("CUIWindow.home"); } else { return ""; } }
        }

        /// <summary>
        /// Adds CareCenter and CareCenterDarkBackground to the base class's cases for hiding the
        /// link panel.
        /// </summary>
        public override bool NeedsLinkPanelHidden
        {
            get
            {
                if (base.NeedsLinkPanelHidden)
                {
                    return true;
                }

                // if these pages, don't show link panel
                else if ((AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.CareCenter) ||
                   (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.CareCenterDarkBackground))
                {
                    return true;
                }

                else
                {
                    return false;
                }
            }
        }
        #endregion
    }
}
