/*
 * Shows a new TouchSystemScriptsPage under the localized test scripts header, whatever the main
 * page style is, and without a CareCenterPage wrapper.
 */
using System.Text;

using meldanix.models.properties;

using PelviMex.Actions;

using meldanix.controllers;

using meldanix.models;
using meldanix.models.script;
using formsview.views.pages.systemscripts.touch;
using formsview.views.custom.controls.carecenter;
using meldanix.controllers.actions;

namespace formsview.controllers.actions.pagenav
{
	class ShowSystemScriptsPage : CareCenterCheckPageAction
	{
		#region IAction Members

		public override void Execute()
		{
			MainController.Instance.SetPage(new formsview.views.pages.systemscripts.touch.TouchSystemScriptsPage());
		}

		public override string HeaderString
		{
			get
			{
				return meldanix.models.properties.MeldanixLocalization.GetString("CUIWindow.testScripts");
			}
		}
		#endregion
	}
}
