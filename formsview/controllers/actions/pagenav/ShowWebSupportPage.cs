/*
 * Clears the current page and shows a WebSupportPage for a URL that comes from the URL_WEB_SUPPORT
 * setting or is passed to the constructor. The header is the fixed, unlocalized text "Support".
 */
using formsview.views.custom.controls.carecenter;
using formsview.views.pages.web;

using meldanix.models.properties;
using meldanix.controllers;
using meldanix.controllers.actions;
using PelviMex.Actions;

namespace formsview.controllers.actions.pagenav
{
	class ShowWebSupportPage : CareCenterCheckPageAction
	{
		private string _url = "";

		public ShowWebSupportPage()
		{
			_url = AppSetting.URL_WEB_SUPPORT.StringValue;
		}

		public ShowWebSupportPage(string url)
		{
			_url = url;
		}

		public override void Execute()
		{
			MainController.Instance.ClearPage();
			MainController.Instance.SetPage(new CareCenterPage(new WebSupportPage(_url)));
		}


		public override string HeaderString
		{
			get { return "Support"; }
		}
	}
}
