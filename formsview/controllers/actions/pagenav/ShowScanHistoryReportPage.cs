/*
 * Opens the scan history report, choosing the page by main page style. In HTML style it shows the
 * performance and configuration history page with the PERFORMANCE entry point. Every other style
 * gets the report with the NORMAL entry point inside a CareCenterPage with a back button. HTML
 * style also hides the link panel in addition to the base rule.
 */
using meldanix.controllers;
using meldanix.controllers.actions;
using meldanix.helpers.externalinterfaces;
using meldanix.helpers.Utilities;
using asapi;
using PelviMex.Actions;
using meldanix.models.properties;
using meldanix.models.properties.commandline;
using meldanix.models.script;
using meldanix.models.script.conditionalscripts;
using System;
using System.Windows.Forms;
using meldanix.views.pages.advancedtools;
using formsview.views.custom.controls.carecenter;
using formsview.views.pages.advancedtools;

namespace formsview.controllers.actions.pagenav
{
	class ShowScanHistoryReportPage : CareCenterCheckPageAction
	{
		public override void Execute()
		{
            if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.HTML)
            {
                // The HTML style reuses the page that ShowPerformanceAndConfigurationHistoryPage
                // shows for HTML, so both actions land on the same view there.
                MainController.Instance.SetPage(new PerformanceAndConfigurationHistoryPage(ScanHistoryReportPage.EntryPoint.PERFORMANCE));
            }
            else
            {
                MainController.Instance.SetPage(
                    new CareCenterPage(
                        new ScanHistoryReportPage(ScanHistoryReportPage.EntryPoint.NORMAL),
                        CareCenterPage.ShowBackButton.Yes)
                );
            }
        }

        public override String HeaderString
        {
            get
            {
                // The header does not vary with style and is always "HistoryPage.title".
                return MeldanixLocalization.GetString("HistoryPage.title");
            }
        }

        public override bool NeedsLinkPanelHidden
        {
            get
            {
                if (base.NeedsLinkPanelHidden)
                {
                    return true;
                }
                if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.HTML)
                {
                    return true;
                }
                return false;
            }
        }
	}
}
