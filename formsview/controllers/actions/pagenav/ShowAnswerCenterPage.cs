/*
 * Shows the answer center page inside a CareCenterPage frame, whatever the main page style.
 */
using meldanix.models.properties;
using meldanix.controllers;
using formsview.views.pages.answercenter;
using formsview.views.custom.controls.carecenter;

namespace formsview.controllers.actions.pagenav
{
    class ShowAnswerCenterPage : meldanix.controllers.actions.CareCenterCheckPageAction
    {
        public override void Execute()
        {
                    // No ShowBackButton argument is passed, unlike several sibling actions that
                    // pass ShowBackButton.Yes.
                    MainController.Instance.SetPage(new CareCenterPage(new AnswerCenterPage()));
        }

        #region PageAction Members
        public override string HeaderString
        {
            get { return MeldanixLocalization.GetString("AnswerCenter.title"); }
        }
        #endregion
    }
}
