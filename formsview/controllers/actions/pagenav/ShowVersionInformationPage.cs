/*
 * Shows a new VersionInformationPage on each Execute, under the localized version information
 * title.
 */
using System.Text;
using meldanix.models.properties;
using formsview.views.pages.version;
using meldanix.controllers;
using meldanix.controllers.actions;
using PelviMex.Actions;

namespace formsview.controllers.actions.pagenav
{
    class ShowVersionInformationPage : CareCenterCheckPageAction
	{
        #region IAction Members

        public override void Execute()
        {
            MainController.Instance.SetPage(new VersionInformationPage());
        }

        public override string HeaderString
        {
            get {
                return MeldanixLocalization.GetString("VersionInformationPage.title");
            }
        }
        #endregion
    }
}
