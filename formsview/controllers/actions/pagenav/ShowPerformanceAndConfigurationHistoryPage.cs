/*
 * Opens the performance and configuration history view in the form that suits the configured main
 * page style. Both the page Execute builds and the header text depend on MAIN_PAGE_STYLE, which is
 * read again on every call. The entry point field only matters for the fallback styles and for the
 * header at netbook resolution under WIPE. NeedsLinkPanelHidden and NeedsFooterHidden add
 * style-specific rules on top of whatever the base class already requires.
 */
using System;
using System.Windows.Forms;
using meldanix.controllers;
using meldanix.controllers.actions;
using asapi;
using PelviMex.Actions;
using meldanix.models.properties;
using meldanix.views.pages.advancedtools;
using formsview.views.pages.advancedtools;
using formsview.views.custom.controls.carecenter;
namespace formsview.controllers.actions.pagenav
{
    class ShowPerformanceAndConfigurationHistoryPage : CareCenterCheckPageAction
    {
        /// <summary>
        /// Defaults to PERFORMANCE, so an action made with the parameterless constructor behaves
        /// like one given that entry point explicitly.
        /// </summary>
        private ScanHistoryReportPage.EntryPoint entryPoint = ScanHistoryReportPage.EntryPoint.PERFORMANCE;

        public ShowPerformanceAndConfigurationHistoryPage()
		{
		}

        public ShowPerformanceAndConfigurationHistoryPage(ScanHistoryReportPage.EntryPoint entryPoint)
        {
            this.entryPoint = entryPoint;
        }

        public override void Execute()
        {
            // DEVICESCAN, DEVICESCAN_2 and DEVICESCAN_3 all show the history report with the
            // PERFORMANCE entry point whatever the field holds, and HTML does the same with its
            // own page type; only the styles reaching the else branch use entryPoint.
            if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.DEVICESCAN
                || AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.DEVICESCAN_2
                || AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.DEVICESCAN_3)
            {
                MainController.Instance.SetPage(new ScanHistoryReportPage(ScanHistoryReportPage.EntryPoint.PERFORMANCE));
            }
            else if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.HTML)
            {
                MainController.Instance.SetPage(new PerformanceAndConfigurationHistoryPage(ScanHistoryReportPage.EntryPoint.PERFORMANCE));
            }
            else
            {
                // The report is wrapped in a CareCenterPage with its back button shown.
                MainController.Instance.SetPage(
                    new CareCenterPage(
                        new ScanHistoryReportPage(entryPoint),
                        CareCenterPage.ShowBackButton.Yes)
                );
            }
        }

        public override String HeaderString
        {
            get
            {
                // Under WIPE the header depends on screen size: a non-netbook screen always gets
                // the test performance title, while a netbook screen picks between the performance
                // and general history titles by entry point. Every other style gets
                // "PerformancePage.title".
                if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.WIPE)
                {
                    if (!MainController.Instance.CustomizationManager.IsRunningAtNetbookResolution)
                    {
                        return MeldanixLocalization.GetString("Title.Test.Performance.History");
                    }
                    else
                    {
                        if (entryPoint == ScanHistoryReportPage.EntryPoint.PERFORMANCE)
                        {
                            return MeldanixLocalization.GetString("Title.Performance.History");
                        }
                        else
                        {
                            return MeldanixLocalization.GetString("HistoryPage.title");
                        }
                    }
                }
                else
                {
                    return MeldanixLocalization.GetString("PerformancePage.title");
                }
            }
        }

        public override bool NeedsLinkPanelHidden
        {
            get
            {
                // A base-class requirement to hide the panel always wins; otherwise it is hidden
                // only for DEVICESCAN, DEVICESCAN_3 and HTML, so DEVICESCAN_2 keeps it.
                if (base.NeedsLinkPanelHidden)
                {
                    return true;
                }
                if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.DEVICESCAN
                    || AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.DEVICESCAN_3
                    || AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.HTML)
                {
                    return true;
                }
                return false;
            }
        }

        public override bool NeedsFooterHidden
        {
            get
            {
                if (base.NeedsFooterHidden)
                {
                    return true;
                }
                // Beyond the base rule, the footer is hidden only when the style is WIZARD or WIPE
                // and the app runs at netbook resolution; both conditions must hold.
                if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.WIZARD
                    || AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.WIPE)
                {
                    if (MainController.Instance.CustomizationManager.IsRunningAtNetbookResolution)
                    {
                        return true;
                    }
                }
                return false;
            }
        }
    }
}
