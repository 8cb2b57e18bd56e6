/*
 * Handles system security navigation by clearing the current page first. In the Touch style it
 * shows the cached security action item page and marks the security link panel button; other
 * styles get a new SystemSecurityPage inside a CareCenterPage.
 */
using formsview.views.custom.controls.carecenter;
using formsview.views.pages.systemsecurity;
using meldanix.controllers;
using meldanix.controllers.actions;
using PelviMex.Actions;

namespace formsview.controllers.actions.pagenav
{
	class ShowSystemSecurityPage : CareCenterCheckPageAction
	{
		#region IAction Members

		public override void Execute()
		{
			MainController.Instance.ClearPage();

			if (meldanix.models.properties.AppSetting.MAIN_PAGE_STYLE.EnumValue<meldanix.models.properties.PageStyle>() == meldanix.models.properties.PageStyle.Touch)
            {
               	// Reuses the page cached by the page manager, which precaching may already have
               	// built.
               	MainController.Instance.SetPage(MainController.Instance.ViewController.PageManager.getPage(formsview.views.pages.actionitemview.ActionItemView.getPageFactory(meldanix.models.scriptlet.Category.SecurityActionItem)));
				MainController.Instance.ViewController.SetCurrentLinkPanelButton("security");
            }
            else
            {          
				MainController.Instance.SetPage(new CareCenterPage(new SystemSecurityPage()));
            }
		}


		public override string HeaderString
		{
			get
			{
				return meldanix.models.properties.MeldanixLocalization.GetString("SystemSecurityPage.title");
			}
		}

		#endregion
	}
}
