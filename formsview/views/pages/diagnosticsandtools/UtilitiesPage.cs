/*
 * Builds a scrollable list of report and tool shortcuts, grouped under localized section titles.
 * The constructor adds titles and navigation rows in display order to a single-column table inside
 * an auto-scrolling panel, and each row carries an object as its tag. Clicking a row's link casts
 * that tag to IAction and hands it to the main controller's action manager. The tag objects
 * therefore serve as the navigation commands.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using meldanix.models.properties;
using meldanix.controllers;
using meldanix.views.custom.controls;
using PelviMex.Actions;
using PelviMex.Utilities;
using meldanix.views.custom.utilities;
using formsview.controllers.actions.pagenav;
using meldanix.views.custom.controls.systemtools;
using meldanix.views.pages.advancedtools;
using meldanix.controllers.utilities;
using meldanix.models.externaltools;

namespace formsview.views.pages.diagnosticsandtools
{
    internal class UtilitiesPage : UserControl
    {
        private System.ComponentModel.IContainer components;
        private DoubleBufferedPanel biPanel;
        private DoubleBufferedTableLayoutPanel itemTable;

        public UtilitiesPage()
        {
            InitializeComponent();
            // Applies the theme background color to the outer panel once, while the page is being
            // built.
            this.biPanel.BackColor = AppSetting.THEME_COLOR_BACKGROUND.ColorValue;

            this.AddTitle(MeldanixLocalization.GetString("Diagntools.category.reports"));
            this.AddImageRowsAsIAction("", MeldanixLocalization.GetString("systemInformation"), AppSetting.IMAGES_SUPPORT_AND_UTILITIES_ICON.StringValue, new ShowSystemInformationPage());

            // Small page styles split history into separate Performance and Configuration rows
            // only at netbook resolution; every other case shows one combined history row built
            // with no entry point.
            if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.small_dark
                || AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.small)
            {
                if (MainController.Instance.CustomizationManager.IsRunningAtNetbookResolution)
                {
                    this.AddImageRowsAsIAction("", MeldanixLocalization.GetString("Title.Performance.History"),
                        "systemtools\\reports", new ShowPerformanceAndConfigurationHistoryPage(ScanHistoryReportPage.EntryPoint.Performance));
                    this.AddImageRowsAsIAction("", MeldanixLocalization.GetString("HistoryPage.title"),
                        "systemtools\\reports", new ShowPerformanceAndConfigurationHistoryPage(ScanHistoryReportPage.EntryPoint.Configuration));
                }
                else
                {
                    this.AddImageRowsAsIAction("", MeldanixLocalization.GetString("Title.Test.Performance.History"),
                        "systemtools\\reports", new ShowPerformanceAndConfigurationHistoryPage());
                }
            }
            else
            {
                this.AddImageRowsAsIAction("", MeldanixLocalization.GetString("Title.Test.Performance.History"),
                    "systemtools\\reports", new ShowPerformanceAndConfigurationHistoryPage());
            }

            this.AddTitle(MeldanixLocalization.GetString("Diagntools.category.tools"));


            // The device manager, control panel and other system shortcuts use
            // ExternalToolsUtility values as tags, which the click handler casts to IAction just
            // like the page-navigation objects.
            this.AddImageRowsAsIAction("", MeldanixLocalization.GetString("DriveSpaceTool.title"),
                "systemtools\\drive_space_manager", new ShowDiskUtilityAppPage());
            this.AddImageRowsAsIAction("", MeldanixLocalization.GetString("DeviceMangerToolName"),
                "systemtools\\windows_device_manager", ExternalToolsUtility.DEVICE_MANAGER);
            this.AddImageRowsAsIAction("", MeldanixLocalization.GetString("ControlPanelToolName"),
                "systemtools\\win_control_panel", ExternalToolsUtility.CONTROL_PANEL);
            this.AddImageRowsAsIAction("", MeldanixLocalization.GetString("installedProgramsToolName"),
                "systemtools\\win_installed_programs", ExternalToolsUtility.INSTALLED_PROGRAMS);
            this.AddImageRowsAsIAction("", MeldanixLocalization.GetString("powerToolName"),
                "systemtools\\power", ExternalToolsUtility.POWER_OPTIONS);
            this.AddImageRowsAsIAction("", MeldanixLocalization.GetString("securityCenterToolName"),
                "systemtools\\windows_security_center", ExternalToolsUtility.WINDOWS_SECURITY_CENTER);
        }

        /// <summary>
        /// Adds a section heading in the Size1 smart font. No cell is given and the table has one
        /// column, so each added control lands in the next row and the order of calls sets the
        /// display order.
        /// </summary>
        private void AddTitle(String p)
        {
            SmartLabel title = new SmartLabel();
            title.Text = p;
            title.AutoSize = true;
            title.Dock = DockStyle.Fill;
            title.SmartFont = new SmartFont(SmartFontSize.Size1);
            this.itemTable.Controls.Add(title);
        }

        /// <summary>
        /// Creates a navigation row with a left image path, link text and description, and hooks
        /// its link to Link_Click_IAction. The margin indents the row 10 pixels from the left and
        /// leaves a 10-pixel gap below it. Every caller here passes an empty description.
        /// </summary>
        private void AddImageRowsAsIAction(String descript, string link, string image, object tag)
        {
            RowNavigationControl nc = new RowNavigationControl();
            nc.Description = descript;
            nc.LeftImage = image;
            nc.LinkText = link;
            nc.SetTag(tag);
            nc.LinkAction += new EventHandler(Link_Click_IAction);
            nc.Margin = new Padding(10, 0, 0, 10);
            this.itemTable.Controls.Add(nc);
        }

        /// <summary>
        /// Casts the sender's Tag to IAction and passes the action to the shared ActionManager; a
        /// null sender or a null tag does nothing.
        /// </summary>
        private void Link_Click_IAction(object sender, EventArgs e)
        {
            Control c = (Control)sender;
            if (c != null)
            {
                IAction action = (IAction)c.Tag;
                if (action != null)
                {
                    MainController.Instance.ActionManager.Execute(action);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the item table is auto-sized and anchored top, left and right inside a
        /// docked panel with AutoScroll. Added rows make the table grow downward, and the panel
        /// scrolls once they exceed its height.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.biPanel = new DoubleBufferedPanel(this.components);
            this.itemTable = new DoubleBufferedTableLayoutPanel(this.components);
            this.biPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // biPanel
            // 
            this.biPanel.AutoScroll = true;
            this.biPanel.Controls.Add(this.itemTable);
            this.biPanel.Dock = DockStyle.Fill;
            this.biPanel.Location = new Point(0, 0);
            this.biPanel.Margin = new Padding(0);
            this.biPanel.Name = "biPanel";
            this.biPanel.Size = new Size(675, 338);
            this.biPanel.TabIndex = 0;
            this.biPanel.ThisThumbScroll = true;
            // 
            // itemTable
            // 
            this.itemTable.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            this.itemTable.AutoSize = true;
            this.itemTable.ColumnCount = 1;
            this.itemTable.ColumnStyles.Add(new ColumnStyle());
            this.itemTable.Location = new Point(0, 0);
            this.itemTable.Margin = new Padding(8, 8, 0, 0);
            this.itemTable.Name = "itemTable";
            this.itemTable.RowCount = 1;
            this.itemTable.RowStyles.Add(new RowStyle());
            this.itemTable.Size = new Size(675, 40);
            this.itemTable.TabIndex = 0;
            // 
            // UtilitiesPage
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.biPanel);
            this.Name = "UtilitiesPage";
            this.Size = new Size(675, 338);
            this.biPanel.ResumeLayout(false);
            this.biPanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
