/*
 * Shows an HtmlView supplied at construction inside a ViewableScriptletPage, wrapped in a
 * CareCenterPage with a back button. The header string is empty.
 */
using meldanix.models.scriptlet.views;
using meldanix.controllers;
using meldanix.controllers.actions;
using PelviMex.Actions;
using formsview.views.pages.viewablescriptlets;
using formsview.views.custom.controls.carecenter;
using System.Windows.Forms;

namespace formsview.controllers.actions.pagenav
{
    class ShowViewableScriptletSolutionPage : CareCenterCheckPageAction
    {
        private HtmlView m_childControl;

        public ShowViewableScriptletSolutionPage(HtmlView childControl)
        {
            m_childControl = childControl;
			// The view is set to fill its parent once, here, so every Execute shows the same
			// control instance.
			m_childControl.Dock = DockStyle.Fill;
        }

        public override void Execute()
        {
			MainController.Instance.SetPage(new CareCenterPage(new ViewableScriptletPage(m_childControl),CareCenterPage.ShowBackButton.Yes));
        }

        public override string HeaderString
        {
            get
            {
				return "";
            }
        }
    }
}
