/*
 * Shows a solution page for a named solution, implementing IPageAction directly and not through a
 * base page action. Execute builds a new ScriptletSolutionPage and, in care-center styles, wraps
 * it in a CareCenterPage with a back button. The footer and link panel are hidden only for
 * CARECENTER and WIPE, so WIZARD and DEVICESCAN_ONLY wrap the page but keep both. The action is
 * always executable, is recorded in history, and is never a diagnostics test run.
 */
using meldanix.controllers;
using meldanix.controllers.actions;
using PelviMex.Actions;
using meldanix.models.properties;
using System.Windows.Forms;
using formsview.views.pages.scriptletsolutionpage;
using formsview.views.custom.controls.carecenter;
namespace formsview.controllers.actions.pagenav
{
    class ShowScriptletSolutionPage:IPageAction
    {
        private string solutionName;
        public ShowScriptletSolutionPage(string solutionName)
        {
            // The name is passed to ScriptletSolutionPage unchanged each time Execute runs.
            this.solutionName = solutionName; 
        }
        public bool DiagnosticsTestRun
        {
            get { return false; }
        }

        public bool NeedsFooterHidden
        {
            get
            {
                // There is no base rule here, so these two styles are the only ones that hide the
                // footer.
                if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.CARECENTER
                    || AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.WIPE)
                {
                    return true;
                }
                return false;
            }
        }

        public bool NeedsLinkPanelHidden
        {
            get
            {
                if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.CARECENTER
                    || AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.WIPE)
                {
                    return true;
                }
                return false;
            }
        }

        public void Execute()
        {

            UserControl page = new ScriptletSolutionPage(solutionName);
            // The page variable is replaced by its CareCenterPage wrapper, so the wrapper is what
            // becomes current.
            if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.WIZARD
                || AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.DEVICESCAN_ONLY
                || AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.CARECENTER
                || AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.WIPE)
            {
                page = new CareCenterPage(page, CareCenterPage.ShowBackButton.Yes);
            }
            MainController.Instance.SetPage(page);
        }

        public bool RecordInHistory
        {
            get { return true; }
        }

        public bool CanExecute()
        {
            return true;
        }

        public string HeaderString
        {
            // The header is the localized "Solution.title" text and does not depend on the
            // solution name.
            get { return MeldanixLocalization.GetString("Solution.title"); }
        }
    }
}
