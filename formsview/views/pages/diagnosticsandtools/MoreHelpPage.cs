/*
 * Builds the help page the same way as the extra-tools page. Four items go into a single-column
 * table through MoreItemControl.AddItem, and the scroll minimum is taken from the table
 * afterwards.
 */
using System.Windows.Forms;
using meldanix.controllers;
using formsview.controllers.actions.pagenav;
using meldanix.controllers.actions.utility;
using meldanix.models.externaltools;
using meldanix.models.properties;
using meldanix.views.custom.controls;
using PelviMex.Actions;
using meldanix.views.custom.utilities;


namespace formsview.views.pages.diagnosticsandtools
{
    internal partial class MoreHelpPage : UserControl
    {
        public MoreHelpPage()
        {
            InitializeComponent();
            AddHelpItems();

            // Taken only after AddHelpItems, so the size covers all four items.
            this.AutoScrollMinSize = this.helpItemTable.PreferredSize;
        }

        private void AddHelpItems()
        {
            // The two web items read their addresses from app settings when they are built; the
            // two web items share one image, as do the two help items.
            MoreItemControl.AddItem((ImageManagerFactory.GetImage(@"carecenter\tools\web_help")), "Helppage.support.title", new LaunchWebPage(AppSetting.URL_SUPPORT.StringValue), "Helppage.support.desc", helpItemTable);
            MoreItemControl.AddItem((ImageManagerFactory.GetImage(@"carecenter\tools\web_help")), "Helppage.forum.title", new LaunchWebPage(AppSetting.URL_FORUMS.StringValue), "Helppage.forum.desc", helpItemTable);
            MoreItemControl.AddItem((ImageManagerFactory.GetImage(@"carecenter\tools\help")), "Helppage.winhelp.title", new ShowWindowsOSHelp(""), "Helppage.winhelp.desc", helpItemTable);
            MoreItemControl.AddItem((ImageManagerFactory.GetImage(@"carecenter\tools\help")), "Helppage.apphelp.title", new ShowHelpWindow(), "Helppage.apphelp.desc", helpItemTable);
        }
    }

}
