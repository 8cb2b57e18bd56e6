/*
 * Shows a SolutionsLinkPage for the solution name given at construction, under the localized
 * Solutions.Link header. Each Execute builds a new page, and the stored name is not changed after
 * construction.
 */
using System.Text;
using formsview.views.pages.solutions;
using meldanix.controllers;
using meldanix.controllers.actions;
using PelviMex.Actions;

namespace formsview.controllers.actions.pagenav
{
    class ShowSolutionsLinkPage : CareCenterCheckPageAction, IPageWithSolutionsAction
    {
        private string solutionName_;
        
        public ShowSolutionsLinkPage(string solutionName)
        {
            solutionName_ = solutionName;
        }

        #region IAction Members
        public override void Execute()
        {
            MainController.Instance.SetPage(new SolutionsLinkPage(solutionName_));
        }

        public override string HeaderString
        {
            get
            {
                return meldanix.models.properties.MeldanixLocalization.GetString("Solutions.Link");
            }
        }

        #endregion
    }
}
