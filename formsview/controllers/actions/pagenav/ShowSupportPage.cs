/*
 * Shows a new SupportPage inside a CareCenterPage with its back button shown, under the localized
 * support header.
 */
using System.Text;
using formsview.views.custom.controls.carecenter;
using formsview.views.pages.support;
using meldanix.controllers;
using meldanix.controllers.actions;
using PelviMex.Actions;


namespace formsview.controllers.actions.pagenav
{
	class ShowSupportPage : CareCenterCheckPageAction
	{
		public override void Execute()
		{
			MainController.Instance.SetPage(new CareCenterPage(new SupportPage(), CareCenterPage.ShowBackButton.Yes));
		}

		public override string HeaderString
		{
			get { return meldanix.models.properties.MeldanixLocalization.GetString("support"); }
		}
	}

}
