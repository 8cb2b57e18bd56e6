/*
 * Shows a TroubleshooterPage for the name given at construction, under the localized
 * Troubleshooter.Link header, and always reports the footer as hidden. It derives from
 * BasicPageAction rather than CareCenterCheckPageAction.
 */
using System.Text;
using formsview.views.pages.solutions;
using meldanix.controllers;
using meldanix.controllers.actions;
using PelviMex.Actions;

namespace formsview.controllers.actions.pagenav
{
    class ShowTroubleshooterPage : BasicPageAction, IPageWithSolutionsAction
    {
        private string troubleshooterName_;
        
        public ShowTroubleshooterPage(string troubleshooterName)
        {
            troubleshooterName_ = troubleshooterName;
        }

        /// <summary>
        /// Leaves the name null, and that null is passed as it is to TroubleshooterPage.
        /// </summary>
        public ShowTroubleshooterPage()
        {
        }

        #region IAction Members
        public override void Execute()
        {
            MainController.Instance.SetPage(new TroubleshooterPage(troubleshooterName_));
        }

        public override string HeaderString
        {
            get
            {
                return meldanix.models.properties.MeldanixLocalization.GetString("Troubleshooter.Link");
            }
        }

        public override bool NeedsFooterHidden
        {
            get
            {
                return true;
            }
        }

        #endregion
    }
}
