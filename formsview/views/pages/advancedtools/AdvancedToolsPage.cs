/*
 * Builds a Windows Forms page with a title row and four sections, each made of a header and a
 * single column of link labels. The constructor runs the designer layout first and then fills the
 * title and each section. Each section's Init method calls HeaderMore to rebuild the header, then
 * a Body method to rebuild the links. Every link carries an IAction in its Tag.
 * OnActionLinkClicked reads that Tag back and hands it to the shared action manager, or shows a
 * message when it is null. Each header and body is cleared before it is filled, so the methods can
 * be rerun without duplicating content.
 */
using System;
using System.Windows.Forms;

using meldanix.views.custom.controls;
using meldanix.views.custom.utilities;
using PelviMex.Actions;

using meldanix.controllers;

using meldanix.models.externaltools;
using System.Drawing;
using meldanix.models.properties;

namespace formsview.views.pages.advancedtools
{
    class AdvancedToolsPage : UserControl
    {
        /// <summary>
        /// Holds the designer-created components. Dispose releases them only when disposing is
        /// true.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private CurvedContainerPanel basePanel;
        private DoubleBufferedTableLayoutPanel baseTable;
        private DoubleBufferedTableLayoutPanel tlpAdvancedToolTitle;
        private PictureBox pbAdvancedToolIcon;
        private SmartLabel slAdvancedToolTitle;
        /// <summary>
        /// Each of these four panels exposes Header and Body containers, which HeaderMore and the
        /// Body methods empty and refill at construction.
        /// </summary>
        private MultiColorCompositePanel mcpHardwareDiagnostics;
        private MultiColorCompositePanel mcpReports;
        private MultiColorCompositePanel mcpSystemTools;
        private MultiColorCompositePanel mcpOtherTools;

        /// <summary>
        /// The blue colour and padding are shared by every link that CreateSmartLinkLabelItem
        /// makes. The padding indents each link 25 pixels from the left, with 2 pixels above and
        /// below.
        /// </summary>
        private readonly System.Drawing.Color m_myColor = System.Drawing.Color.FromArgb(16, 109, 174);
        private readonly Padding m_mypad = new Padding(25, 2, 0, 2);

        public AdvancedToolsPage()
        {
            // This must run before the Init calls below. They dereference the panels, title label
            // and icon that it creates, and would throw NullReferenceException on null fields
            // otherwise.
            this.InitializeComponent();

            // Sets the page's font, which child controls that do not set their own font inherit
            // through the usual Windows Forms ambient behaviour.
            this.Font = (new SmartFont(SmartFontSize.Large, SmartFontFamily.Segoe))
               .Font;

            InitTitle();
            InitHardwareDiagnostics();
            InitReports();
            InitSystemTools();
            InitOtherTools();
        }

        private void InitOtherTools()
        {
            HeaderMore("Other Tools", mcpOtherTools);
            OtherToolsBody();
        }

        /// <summary>
        /// Stores the action in the label's Tag so the single shared click handler can recover it.
        /// A null action is accepted and yields a link whose click shows the under-construction
        /// message instead of running anything.
        /// </summary>
        private SmartLinkLabel CreateSmartLinkLabelItem(string text, IAction action)
        {
            SmartLinkLabel link = new SmartLinkLabel();
            link.Margin = m_mypad;
            link.SmartColor = m_myColor;
            link.AutoSize = true;
            link.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            link.Text = text;
            link.Tag = action;
            link.Click += new EventHandler(OnActionLinkClicked);
            return link;
        }

        private void OtherToolsBody()
        {
            // Clearing first means a second call replaces the links rather than appending a second
            // table.
            mcpOtherTools.Body.Controls.Clear();

            DoubleBufferedTableLayoutPanel tlpOtherTools = new DoubleBufferedTableLayoutPanel();
            tlpOtherTools.AutoSize = true;
            tlpOtherTools.Dock = DockStyle.Fill;
            tlpOtherTools.BackColor = Color.Transparent;

           


            SmartLinkLabel label;

            // The row is post-incremented after each Add, so the links stack down column 0. Here
            // the five links land in rows 0 through 4, in the order written.
            int row, col;
            col = row = 0;
            label = CreateSmartLinkLabelItem("- Device Manager", ExternalToolsUtility.DEVICE_MANAGER);
            tlpOtherTools.Controls.Add(label, col, row++);

            label = CreateSmartLinkLabelItem("- Control Panel", ExternalToolsUtility.CONTROL_PANEL);
            tlpOtherTools.Controls.Add(label, col, row++);

            label = CreateSmartLinkLabelItem("- Installed Programs", ExternalToolsUtility.INSTALLED_PROGRAMS);
            tlpOtherTools.Controls.Add(label, col, row++);

            label = CreateSmartLinkLabelItem("- Power Options", ExternalToolsUtility.POWER_OPTIONS);
            tlpOtherTools.Controls.Add(label, col, row++);

            label = CreateSmartLinkLabelItem("- Windows Security Center", ExternalToolsUtility.WINDOWS_SECURITY_CENTER);
            tlpOtherTools.Controls.Add(label, col, row++);

            mcpOtherTools.Body.Controls.Add(tlpOtherTools);


        }

        private void InitSystemTools()
        {
            HeaderMore("System Tools", mcpSystemTools);
            SystemToolsBody();
        }

        
        private void SystemToolsBody()
        {

            mcpSystemTools.Body.Controls.Clear();

            DoubleBufferedTableLayoutPanel tlpSystemTools = new DoubleBufferedTableLayoutPanel();
            tlpSystemTools.AutoSize = true;
            tlpSystemTools.Dock = DockStyle.Fill;
            tlpSystemTools.BackColor = Color.Transparent;


            SmartLinkLabel label;

            int row, col;
            col = row = 0;

            // The null action makes this link fall into the under-construction branch of
            // OnActionLinkClicked when clicked.
            label = CreateSmartLinkLabelItem("- Create a Diagnostic Bootable CD", null);
            tlpSystemTools.Controls.Add(label, col, row++);

            // A new navigation action instance is built once per link when the page is
            // constructed, not at click time.
            label = CreateSmartLinkLabelItem("- Network Troubleshooting", new formsview.controllers.actions.pagenav.ShowNetworkAppPage());
            tlpSystemTools.Controls.Add(label, col, row++);

            label = CreateSmartLinkLabelItem("- Application Settings", new formsview.controllers.actions.pagenav.ShowApplicationSettingsPage());
            tlpSystemTools.Controls.Add(label, col, row++);

            mcpSystemTools.Body.Controls.Add(tlpSystemTools);

        }


        private void InitReports()
        {
            HeaderMore("Reports", mcpReports);
            ReportsBody();
        }

        private void ReportsBody()
        {
            mcpReports.Body.Controls.Clear();

            DoubleBufferedTableLayoutPanel tlpReports = new DoubleBufferedTableLayoutPanel();
            tlpReports.AutoSize = true;
            tlpReports.Dock = DockStyle.Fill;
            tlpReports.BackColor = Color.Transparent;

            SmartLinkLabel label;

            int row, col;
            col = row = 0;

            // Three report links fill rows 0, 1 and 2 of this section's table.
            label = CreateSmartLinkLabelItem("- Current System Information", new formsview.controllers.actions.pagenav.ShowSystemInformationPage());
            tlpReports.Controls.Add(label, col, row++);

            label = CreateSmartLinkLabelItem("- Diagnostic History", new formsview.controllers.actions.pagenav.ShowScanHistoryReportPage());
            tlpReports.Controls.Add(label, col, row++);

            label = CreateSmartLinkLabelItem("- Performance and Configuration History", new formsview.controllers.actions.pagenav.ShowPerformanceAndConfigurationHistoryPage());
            tlpReports.Controls.Add(label, col, row++);

            mcpReports.Body.Controls.Add(tlpReports);

        }


        private void InitHardwareDiagnostics()
        {
            HeaderMore("Hardware Diagnostic", mcpHardwareDiagnostics);
            HardwareDiagnosticBody();
        }

        

        private void HardwareDiagnosticBody()
        {
            mcpHardwareDiagnostics.Body.Controls.Clear();

            DoubleBufferedTableLayoutPanel tlpHardwareDiagnostics = new DoubleBufferedTableLayoutPanel();
            tlpHardwareDiagnostics.AutoSize = true;
            tlpHardwareDiagnostics.Dock = DockStyle.Fill;
            tlpHardwareDiagnostics.BackColor = Color.Transparent;


            SmartLinkLabel label;

            int row, col;
            col = row = 0;

            // As with the bootable CD link, the null action here routes a click to the
            // under-construction message.
            label = CreateSmartLinkLabelItem("- Run a Test Script", null);
            tlpHardwareDiagnostics.Controls.Add(label, col, row++);

            label = CreateSmartLinkLabelItem("- Test a Specific Device", new formsview.controllers.actions.pagenav.ShowDiagnosticPage());
            tlpHardwareDiagnostics.Controls.Add(label, col, row++);

            mcpHardwareDiagnostics.Body.Controls.Add(tlpHardwareDiagnostics);
        }




        /// <summary>
        /// Rebuilds a section header as a three-column row holding the bold title, a grey "Less
        /// Detail" label and an up-arrow image. The header is cleared first, so repeated calls
        /// replace it.
        /// </summary>
        private void HeaderMore(string headerTitle, MultiColorCompositePanel mcp)
        {
            mcp.Header.Controls.Clear();

            DoubleBufferedTableLayoutPanel tlpHeader = new DoubleBufferedTableLayoutPanel();
            tlpHeader.BackColor = Color.Transparent;
            tlpHeader.Dock = DockStyle.Fill;
            // Percent column sizes are weighed against one another rather than against 100. So
            // 0.85, 0.1 and 0.05 split the width 85%, 10% and 5%, because 0.85 / (0.85 + 0.1 +
            // 0.05) = 0.85.
            tlpHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 0.85F));
            tlpHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 0.1F));
            tlpHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 0.05F));

            int row, col;
            col = row = 0;

            SmartLabel sl = new SmartLabel();
            sl.Margin = new Padding(10, 0, 0, 0);
            sl.Text = headerTitle;
            sl.SmartFont = new SmartFont(SmartFontSize.Medium, SmartFontStyle.Bold, SmartFontFamily.Segoe);
            sl.AutoSize = true;
            sl.Anchor = AnchorStyles.Left;
            // The column is post-incremented, so the three controls fill columns 0, 1 and 2 of row
            // 0.
            tlpHeader.Controls.Add(sl, col++, row);

            sl = new SmartLabel();
            sl.Margin = new Padding(0);
            sl.Text = "Less Detail";
            sl.SmartColor = Color.Gray;
            sl.AutoSize = true;
            sl.Anchor = AnchorStyles.Right;
            // This label shares the link click handler, but its Tag is never set. A click
            // therefore reaches the null check and shows the under-construction message.
            sl.Click += new EventHandler(OnActionLinkClicked);
            tlpHeader.Controls.Add(sl, col++, row);


            PictureBox pb = new PictureBox();
            pb.Margin = new Padding(0);
            pb.Size = new Size(32, 32);
            pb.Image = ImageManagerFactory.GetImage32("arrow_up");
            pb.Anchor = AnchorStyles.Right;
            tlpHeader.Controls.Add(pb, col++, row);

            // Setting Dock after Anchor replaces the anchoring, so the 32-pixel image is stretched
            // to fill its 5% column cell.
            pb.Dock = DockStyle.Fill;

            mcp.Header.Controls.Add(tlpHeader);
        }


        /// <summary>
        /// Replaces the designer's placeholder title text and gives the title a small grey font and
        /// a 32-pixel icon.
        /// </summary>
        private void InitTitle()
        {
            this.slAdvancedToolTitle.Text = "Advanced Tools";

            this.slAdvancedToolTitle.SmartFont = new SmartFont(SmartFontSize.Small, SmartFontFamily.Segoe);
            this.slAdvancedToolTitle.SmartColor = System.Drawing.Color.Gray;

            this.pbAdvancedToolIcon.Image = ImageManagerFactory.GetImage("carecenter\\img32\\advanced_tools");
        }


        #region Events

        /// <summary>
        /// Recovers the action from the clicked control's Tag. The sender must be a Control, and a
        /// non-null Tag must be an IAction, or the casts throw InvalidCastException.
        /// </summary>
        private void OnActionLinkClicked(object sender, EventArgs e)
        {
            IAction page = (IAction)((Control)sender).Tag;
            // A null Tag covers both the placeholder links and the "Less Detail" header labels.
            // The return prevents a null action from reaching the action manager.
            if (null == page)
            {
                MeldanixMessageBox.Show("I'm sorry this link is under construction");
                return;
            }
            // Running the action is left to the action manager of the MainController singleton, so
            // this page only chooses which action to pass.
            MainController.Instance.ActionManager.Execute(page);
        }

        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose and not from a
            // finalizer. The base call must still run in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.basePanel = new meldanix.views.custom.controls.CurvedContainerPanel(this.components);
            this.baseTable = new meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel(this.components);
            this.tlpAdvancedToolTitle = new meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel(this.components);
            this.pbAdvancedToolIcon = new System.Windows.Forms.PictureBox();
            this.slAdvancedToolTitle = new meldanix.views.custom.controls.SmartLabel();
            this.mcpHardwareDiagnostics = new meldanix.views.custom.controls.MultiColorCompositePanel();
            this.mcpReports = new meldanix.views.custom.controls.MultiColorCompositePanel();
            this.mcpSystemTools = new meldanix.views.custom.controls.MultiColorCompositePanel();
            this.mcpOtherTools = new meldanix.views.custom.controls.MultiColorCompositePanel();
            this.basePanel.SuspendLayout();
            this.baseTable.SuspendLayout();
            this.tlpAdvancedToolTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbAdvancedToolIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // basePanel
            // 
            this.basePanel.Controls.Add(this.baseTable);
            this.basePanel.CustomBrush = null;
            this.basePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.basePanel.GradientBackgroundColorEnd = System.Drawing.Color.White;
            this.basePanel.GradientBackgroundColorStart = System.Drawing.Color.Blue;
            this.basePanel.Location = new System.Drawing.Point(0, 0);
            this.basePanel.Name = "basePanel";
            this.basePanel.Size = new System.Drawing.Size(900, 604);
            this.basePanel.TabIndex = 0;
            // 
            // baseTable
            // 
            this.baseTable.ColumnCount = 1;
            this.baseTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.baseTable.Controls.Add(this.tlpAdvancedToolTitle, 0, 0);
            this.baseTable.Controls.Add(this.mcpHardwareDiagnostics, 0, 1);
            this.baseTable.Controls.Add(this.mcpReports, 0, 2);
            this.baseTable.Controls.Add(this.mcpSystemTools, 0, 3);
            this.baseTable.Controls.Add(this.mcpOtherTools, 0, 4);
            this.baseTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.baseTable.Location = new System.Drawing.Point(0, 0);
            this.baseTable.Margin = new System.Windows.Forms.Padding(0);
            this.baseTable.Name = "baseTable";
            this.baseTable.RowCount = 5;
            this.baseTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.baseTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.baseTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 23F));
            this.baseTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.baseTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 37F));
            this.baseTable.Size = new System.Drawing.Size(900, 604);
            this.baseTable.TabIndex = 0;
            // 
            // tlpAdvancedToolTitle
            // 
            this.tlpAdvancedToolTitle.ColumnCount = 2;
            this.tlpAdvancedToolTitle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlpAdvancedToolTitle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpAdvancedToolTitle.Controls.Add(this.pbAdvancedToolIcon, 0, 0);
            this.tlpAdvancedToolTitle.Controls.Add(this.slAdvancedToolTitle, 1, 0);
            this.tlpAdvancedToolTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpAdvancedToolTitle.Location = new System.Drawing.Point(0, 0);
            this.tlpAdvancedToolTitle.Margin = new System.Windows.Forms.Padding(0);
            this.tlpAdvancedToolTitle.Name = "tlpAdvancedToolTitle";
            this.tlpAdvancedToolTitle.RowCount = 1;
            this.tlpAdvancedToolTitle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpAdvancedToolTitle.Size = new System.Drawing.Size(900, 32);
            this.tlpAdvancedToolTitle.TabIndex = 0;
            // 
            // pbAdvancedToolIcon
            // 
            this.pbAdvancedToolIcon.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbAdvancedToolIcon.Location = new System.Drawing.Point(0, 0);
            this.pbAdvancedToolIcon.Margin = new System.Windows.Forms.Padding(0);
            this.pbAdvancedToolIcon.Name = "pbAdvancedToolIcon";
            this.pbAdvancedToolIcon.Size = new System.Drawing.Size(32, 32);
            this.pbAdvancedToolIcon.TabIndex = 0;
            this.pbAdvancedToolIcon.TabStop = false;
            // 
            // slAdvancedToolTitle
            // 
            this.slAdvancedToolTitle.ApplyDialogStyle = true;
            this.slAdvancedToolTitle.AutoSize = true;
            this.slAdvancedToolTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.slAdvancedToolTitle.Location = new System.Drawing.Point(32, 0);
            this.slAdvancedToolTitle.Margin = new System.Windows.Forms.Padding(0);
            this.slAdvancedToolTitle.Name = "slAdvancedToolTitle";
            this.slAdvancedToolTitle.Size = new System.Drawing.Size(868, 32);
            this.slAdvancedToolTitle.TabIndex = 1;
            this.slAdvancedToolTitle.Text = "smartLabel1";
            this.slAdvancedToolTitle.ToolTipText = "";
            // 
            // mcpHardwareDiagnostics
            // 
            this.mcpHardwareDiagnostics.CollapeBody = false;
            this.mcpHardwareDiagnostics.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mcpHardwareDiagnostics.Location = new System.Drawing.Point(0, 32);
            this.mcpHardwareDiagnostics.Margin = new System.Windows.Forms.Padding(0);
            this.mcpHardwareDiagnostics.Name = "mcpHardwareDiagnostics";
            this.mcpHardwareDiagnostics.Size = new System.Drawing.Size(900, 114);
            this.mcpHardwareDiagnostics.TabIndex = 1;
            // 
            // mcpReports
            // 
            this.mcpReports.CollapeBody = false;
            this.mcpReports.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mcpReports.Location = new System.Drawing.Point(0, 146);
            this.mcpReports.Margin = new System.Windows.Forms.Padding(0);
            this.mcpReports.Name = "mcpReports";
            this.mcpReports.Size = new System.Drawing.Size(900, 131);
            this.mcpReports.TabIndex = 2;
            // 
            // mcpSystemTools
            // 
            this.mcpSystemTools.CollapeBody = false;
            this.mcpSystemTools.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mcpSystemTools.Location = new System.Drawing.Point(0, 277);
            this.mcpSystemTools.Margin = new System.Windows.Forms.Padding(0);
            this.mcpSystemTools.Name = "mcpSystemTools";
            this.mcpSystemTools.Size = new System.Drawing.Size(900, 114);
            this.mcpSystemTools.TabIndex = 3;
            // 
            // mcpOtherTools
            // 
            this.mcpOtherTools.CollapeBody = false;
            this.mcpOtherTools.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mcpOtherTools.Location = new System.Drawing.Point(0, 391);
            this.mcpOtherTools.Margin = new System.Windows.Forms.Padding(0);
            this.mcpOtherTools.Name = "mcpOtherTools";
            this.mcpOtherTools.Size = new System.Drawing.Size(900, 213);
            this.mcpOtherTools.TabIndex = 4;
            // 
            // AdvancedToolsLandingPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.basePanel);
            this.Name = "AdvancedToolsLandingPage";
            this.Size = new System.Drawing.Size(900, 604);
            this.basePanel.ResumeLayout(false);
            this.baseTable.ResumeLayout(false);
            this.tlpAdvancedToolTitle.ResumeLayout(false);
            this.tlpAdvancedToolTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbAdvancedToolIcon)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
