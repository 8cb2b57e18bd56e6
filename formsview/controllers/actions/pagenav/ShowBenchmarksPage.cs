/*
 * Builds a new benchmarks page on every Execute and hands it straight to the main controller,
 * while the header comes from a localized string lookup.
 */
using meldanix.models.properties;
using meldanix.controllers;
using formsview.views.pages.benchmarks;


using WorkerThreadManager = meldanix.models.utilities.workerthread.WorkerThreadManager;

namespace formsview.controllers.actions.pagenav
{
    /// <summary>
    /// Shows the benchmarks page unframed, whatever the configured page style.
    /// </summary>
    class ShowBenchmarksPage : meldanix.controllers.actions.CareCenterCheckPageAction
    {
        public override void Execute()
        {
            // SetPage is called directly, with no page-style check and no ClearPage call first,
            // unlike the alerts action.
            MainController.Instance.SetPage(new BenchmarksPage());
        }

        #region PageAction Members
        public override string HeaderString
        {
            get { return MeldanixLocalization.GetString("benchmarksKey_RUNNING_TITLE"); }
        }
        #endregion
    }
}
