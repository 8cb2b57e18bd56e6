/*
 * Builds the extra-tools page as a single-column table of items. Each item is made by
 * MoreItemControl.AddItem from an image, a title string, the action to run, a description string
 * and the target table. The constructor adds five items and then sets the scroll minimum, so the
 * page scrolls once it is smaller than the filled table.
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
    internal partial class MoreAdditionalToolsPage : UserControl
    {
        public MoreAdditionalToolsPage()
        {
            InitializeComponent();
            AddAdditionalItems();

            // Must run after AddAdditionalItems; measured earlier, PreferredSize would reflect the
            // empty table and the page would not scroll to reveal the later items.
            this.AutoScrollMinSize = this.additionalItemTable.PreferredSize;
        }

        /// <summary>
        /// Items go into the table in this order, device manager first and security last.
        /// </summary>
        private void AddAdditionalItems()
        {
            MoreItemControl.AddItem(ImageManagerFactory.GetImage(@"carecenter\tools\device_manager"), "Additionaltools.devicemanager.title", ExternalToolsUtility.DEVICE_MANAGER, "Additionaltools.devicemanager.desc", additionalItemTable);
            MoreItemControl.AddItem(ImageManagerFactory.GetImage(@"carecenter\tools\control_panel"), "Additionaltools.controlpanel.title", ExternalToolsUtility.CONTROL_PANEL, "Additionaltools.controlpanel.desc", additionalItemTable);
            MoreItemControl.AddItem(ImageManagerFactory.GetImage(@"carecenter\tools\installed_programs"), "Additionaltools.programs.title", ExternalToolsUtility.INSTALLED_PROGRAMS, "Additionaltools.programs.desc", additionalItemTable);
            MoreItemControl.AddItem(ImageManagerFactory.GetImage(@"carecenter\tools\power_options"), "Additionaltools.poweroptions.title", ExternalToolsUtility.POWER_OPTIONS, "Additionaltools.poweroptions.desc", additionalItemTable);
            MoreItemControl.AddItem(ImageManagerFactory.GetImage(@"carecenter\tools\security"), "Additionaltools.security.title", ExternalToolsUtility.WINDOWS_SECURITY_CENTER, "Additionaltools.security.desc", additionalItemTable);
        }
    }

}
