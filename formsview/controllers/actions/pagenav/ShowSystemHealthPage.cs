/*
 * Handles system health navigation by clearing the current page first. In the Touch style it shows
 * the cached health action item page and marks the health link panel button; in every other style
 * it shows a new SystemHealthPage inside a CareCenterPage.
 */
using formsview.views.custom.controls.carecenter;
using formsview.views.pages.systemhealth;
using meldanix.controllers;
using meldanix.controllers.actions;
using PelviMex.Actions;

namespace formsview.controllers.actions.pagenav
{
    class ShowSystemHealthPage : CareCenterCheckPageAction
    {
        #region IAction Members
        public override void Execute()
        {
            MainController.Instance.ClearPage();

            if (meldanix.models.properties.AppSetting.MAIN_PAGE_STYLE.EnumValue<meldanix.models.properties.PageStyle>() == meldanix.models.properties.PageStyle.Touch)
            {
               	// Goes through the page manager cache, so repeated visits reuse one page object,
               	// which precaching may already have built.
               	MainController.Instance.SetPage(MainController.Instance.ViewController.PageManager.getPage(formsview.views.pages.actionitemview.ActionItemView.getPageFactory(meldanix.models.scriptlet.Category.HealthActionItem)));
				MainController.Instance.ViewController.SetCurrentLinkPanelButton("health");
            }
            else
            {
             	MainController.Instance.SetPage(new CareCenterPage(new SystemHealthPage()));
            }
        }

        public override string HeaderString
        {
            get 
            {
                return meldanix.models.properties.MeldanixLocalization.GetString("SystemHealthPage.title");
            }
        }

        #endregion
    }
}
