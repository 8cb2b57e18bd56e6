/*
 * Opens the script editor confirmation page, creating a new instance on each Execute, with the
 * generic test confirmation title as header.
 */
using meldanix.controllers;
using meldanix.controllers.actions;
using PelviMex.Actions;
using meldanix.models.properties;
using System;
using System.Windows.Forms;
using formsview.views.pages.testing.scriptconfirmation.veldarex;
namespace formsview.controllers.actions.pagenav
{
	class ShowScriptEditorPage : BasicPageAction
	{
        public override void Execute()
        {
            MainController.Instance.SetPage(new ScriptEditorConfirmationPage());
        }

        public override String HeaderString
        {
            get
            {
                // This is the same key ShowScriptConfirmationPage uses when it has no more
                // specific title.
                return MeldanixLocalization.GetString(@"generic_TEST_CONFIRMATION_TITLE");
            }
        }
    }
}
