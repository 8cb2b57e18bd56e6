/*
 * Shows a scan report timeline above a scrolling content area that first holds a legend of status
 * icons; clicking a category entry in the timeline replaces the legend with that day's history
 * entries. The expanders returned for those entries are kept in a shared list, which the
 * expand-all and collapse-all links toggle and DerivedAddElementInfos exports as element infos.
 * Until the first entry click that list is empty, so both links do nothing and no expander infos
 * are added. The constructor must build the designer controls before touching them and must finish
 * setting actions before the element-info initialization runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using PelviMex.Actions;
using PelviMex.GAPI;

using formsview.views.custom.controls.carecenter;
using meldanix.controllers.actions.pagenav;
using meldanix.controllers;
using meldanix.models.products.assist;
using meldanix.models.properties;
using meldanix.views.custom.utilities;
using meldanix.views.custom.controls;
using meldanix.views.custom.controls.carecenter;
using meldanix.views.pages.actionitemview;
using meldanix.views.pages.advancedtools;
using meldanix.views.panels;

namespace formsview.views.pages.advancedtools
{
    internal class PerformanceAndConfigurationHistoryPage : ElementPanel
    {
        #region Instance Variables

        private Control[] actionableElements;
        private System.ComponentModel.IContainer components;
        private BlackGlowingButton backButton;
        private SmartLabel pageTitleLabel;
        private LttLiteScanReportTimeline scanReportTimeline;
        private FlowLayoutPanel flowLayoutPanel1;
        private SmartLinkLabel minimizeLabel;
        private SmartLabel smartLabel1;
        private SmartLinkLabel expandLabel;
        private DoubleBufferedTableLayoutPanel contentPanel;
        private DoubleBufferedPanel scrollingPanel;

        /// <summary>
        /// Replaced on every timeline category click, cleared together with the content panel's
        /// controls so that stale expanders are never toggled or exported.
        /// </summary>
        private List<Expander> expanders = new List<Expander>();
        /// <summary>
        /// Holds one sequence containing only the collapse-all link's action, and every expander's
        /// element info receives this same list.
        /// </summary>
        private List<List<IAction>> actionSequencesToBringIntoView = new List<List<IAction>>();

        #endregion

        #region Constructor

        public PerformanceAndConfigurationHistoryPage()
        {
            // Must run first, because every following line dereferences controls that it creates.
            InitializeComponent();

            this.scanReportTimeline.CategoryEntryClicked += new CategoryHistoryLogEventHandler( scanReportTimeline_CategoryEntryClicked );

            this.backButton.Text = MeldanixLocalization.GetString( "back" );
            // The title comes from the action that is current while the page is being built,
            // replacing the designer's fixed text.
            this.pageTitleLabel.Text = MainController.Instance.ActionManager.CurrentAction.HeaderString;
            this.expandLabel.Text = MeldanixLocalization.GetString( "SystemInformation.expandAllDetails" );
            this.minimizeLabel.Text = MeldanixLocalization.GetString( "SystemInformation.collapseAllDetails" );
            // The page shows only in the LTT Lite style (HTML), on its light body, so the title
            // and the links take the body's colours rather than the designer's white.
            this.pageTitleLabel.SmartColor = this.smartLabel1.SmartColor = AppSetting.COLOR_CPANEL_BODY_FORECOLOR.ColorValue;
            this.expandLabel.SmartColor = this.minimizeLabel.SmartColor = AppSetting.COLOR_CPANEL_BODY_LINKCOLOR.ColorValue;

            // The actions take the link texts, so the localized texts above must be assigned
            // before these lines.
            this.expandLabel.Action = new SubpageSimple( this.expandLabel.Name, SubpageUpdates.EXPAND_ALL_EXPANDERS, expandLabel.Text );
            this.minimizeLabel.Action = new SubpageSimple( this.minimizeLabel.Name, SubpageUpdates.COLLAPSE_ALL_EXPANDERS, minimizeLabel.Text );

            List<IAction> sequence = new List<IAction>();
            actionSequencesToBringIntoView.Add( sequence );
            sequence.Add( this.minimizeLabel.Action );

            this.actionableElements = new Control[]{ this.expandLabel, this.minimizeLabel };

            this.ScrollableControl = this.scrollingPanel;

            // The legend remains the content until the first timeline category entry is clicked.
            PopulateLegendTable();

            // Runs last, after the links' actions and the scrollable control are set.
            this.StandardElementInfoProviderInitialization();
        }

        /// <summary>
        /// Resets the content panel to one row and one column with default styles, which drops the
        /// designer's 50 percent styles, and then fills it with a single rounded legend box.
        /// </summary>
        private void PopulateLegendTable()
        {
            contentPanel.Controls.Clear();
            contentPanel.RowCount = 1;
            contentPanel.RowStyles.Clear();
            contentPanel.RowStyles.Add( new RowStyle() );
            contentPanel.ColumnCount = 1;
            contentPanel.ColumnStyles.Clear();
            contentPanel.ColumnStyles.Add( new ColumnStyle() );

            DoubleBufferedTableLayoutPanel legendContainer = new DoubleBufferedTableLayoutPanel{ BackColor = Color.Transparent, Dock = DockStyle.Fill, AutoSize = true, Padding = new Padding( 8 ) };
            legendContainer.Paint += ( sender, e ) =>
            {
                Rectangle rec = legendContainer.ClientRectangle;
                // Shrinking by one keeps the right and bottom strokes of the path inside the
                // control; a 100 by 50 client area has its last pixels at 99 and 49.
                rec.Width -= 1;
                rec.Height -= 1;
                GraphicsPath gp = GraphicsUtility.RoundACorner( rec, 4, GraphicsUtility.CurveType.ALL );
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                // In high contrast mode, system colours replace the fixed gray gradient and white
                // outline.
                if ( SystemInformation.HighContrast )
                {
                    e.Graphics.FillPath( SystemBrushes.Control, gp );
                    e.Graphics.DrawPath( SystemPens.ControlText, gp );
                }
                else
                {
                    // At an angle of 90 the gradient runs from light gray at the top to darker
                    // gray at the bottom; it spans the full client rectangle, while the path is
                    // one pixel smaller.
                    e.Graphics.FillPath( new LinearGradientBrush( legendContainer.ClientRectangle, Color.FromArgb( 242, 242, 242 ), Color.FromArgb( 180, 180, 180 ), 90 ), gp );
                    e.Graphics.DrawPath( Pens.White, gp );
                }
            };
            contentPanel.Controls.Add( legendContainer );

            SmartLabel helpLabel = new SmartLabel();
            helpLabel.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            helpLabel.AutoSizeVertical = true;
            helpLabel.Margin = new Padding( 0, 0, 0, 10 );
            helpLabel.Text = MeldanixLocalization.GetString( "profilerlog.helpText" );
            helpLabel.HighContrastAccessible = true;
            legendContainer.Controls.Add( helpLabel );

            LttLiteTable legendTable = new LttLiteTable();
            legendTable.AutoSize = true;
            legendTable.CellPadding = 1;
            legendTable.ColumnCount = 4;
            legendTable.Dock = DockStyle.Fill;
            legendContainer.Controls.Add( legendTable );

            Dictionary<string, string> imageKeysToTextKeys = new Dictionary<string, string>();
            imageKeysToTextKeys.Add( "historyreport/history_report_blue", "profilerlog.legend.information" );
            imageKeysToTextKeys.Add( "historyreport/history_report_red", "profilerlog.legend.critical" );
            imageKeysToTextKeys.Add( "historyreport/history_report_green", "profilerlog.legend.healthy" );
            imageKeysToTextKeys.Add( "historyreport/history_report_gray", "profilerlog.legend.testCancelled" );
            imageKeysToTextKeys.Add( "historyreport/history_report_yellow", "profilerlog.legend.warning" );
            imageKeysToTextKeys.Add( "historyreport/history_report_black", "profilerlog.legend.testInterrupted" );

            // Each pair adds an icon cell and a label cell, so with four columns the legend places
            // two entries per row.
            foreach ( KeyValuePair<string, string> kvp in imageKeysToTextKeys )
            {
                PictureBox pic = new PictureBox();
                pic.Anchor = AnchorStyles.Left;
                pic.Image = ImageManager.GetImage( kvp.Key );
                pic.Margin = new Padding( 5 );
                pic.Size = new Size( 18, 18 );
                pic.SizeMode = PictureBoxSizeMode.Zoom;
                legendTable.Controls.Add( pic );

                SmartLabel label = new SmartLabel();
                label.Anchor = AnchorStyles.Left;
                label.AutoSize = true;
                label.BackColor = Color.Transparent;
                // The right padding of 80 separates a label from the next icon in the same row.
                label.Padding = new Padding( 0, 0, 80, 0 );
                label.HighContrastAccessible = true;
                label.Text = MeldanixLocalization.GetString( kvp.Value );
                legendTable.Controls.Add( label );
            }
            // Six entries give 12 controls, so 12 / 4 sets three rows; because this is integer
            // division, a half-filled last row would not be counted.
            legendTable.RowCount = legendTable.Controls.Count / 4;
        }

        /// <summary>
        /// The entry point is not used; all setup happens in the parameterless constructor.
        /// </summary>
        public PerformanceAndConfigurationHistoryPage( ScanHistoryReportPage.EntryPoint entryPoint )
            : this()
        {
        }

        /// <summary>
        /// Rebuilds the content panel for the clicked day and log, removing the legend or the
        /// previous entries and starting from zero rows so that the helper adds its own rows.
        /// </summary>
        private void scanReportTimeline_CategoryEntryClicked(object sender, CategoryHistoryLogEventArgs e)
        {
            this.contentPanel.Controls.Clear();
            this.expanders.Clear();
            this.contentPanel.RowCount = 0;
            this.contentPanel.RowStyles.Clear();
            this.contentPanel.ColumnCount = 1;
            this.contentPanel.ColumnStyles.Clear();
            this.contentPanel.ColumnStyles.Add( new ColumnStyle() );

            // Layout is suspended while the entries are added so the table is not laid out again
            // for each added control; ResumeLayout(false) then leaves the layout pass for later.
            this.contentPanel.SuspendLayout();
            
            // The helper fills the panel and returns the expanders it created, which become the
            // set that the links and element infos act on.
            expanders.AddRange( CategoryHistoryLogHelper.AddHistoryEntries( this.contentPanel, e.Day, e.Log ) );

            this.contentPanel.ResumeLayout( false );
        }

        #endregion

        #region Events

        /// <summary>
        /// When GAPIProvider is enabled, all expansions are wrapped in a registration transaction
        /// whose begin and end calls use the same name.
        /// </summary>
        private void expandLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if ( GAPIProvider.IsEnabled )
            {
                GAPIProvider.BeginRegistrationTransaction( this, "expandAll" );
            }
            foreach ( Expander expander in expanders )
            {
                expander.IsExpanded = true;
            }
            if ( GAPIProvider.IsEnabled )
            {
                GAPIProvider.EndRegistrationTransaction( this, "expandAll" );
            }
        }

        /// <summary>
        /// Works like the expand-all handler but collapses every expander inside a transaction
        /// named collapseAll.
        /// </summary>
        private void minimizeLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if ( GAPIProvider.IsEnabled )
            {
                GAPIProvider.BeginRegistrationTransaction( this, "collapseAll" );
            }
            foreach ( Expander expander in expanders )
            {
                expander.IsExpanded = false;
            }
            if ( GAPIProvider.IsEnabled )
            {
                GAPIProvider.EndRegistrationTransaction( this, "collapseAll" );
            }
        }

        private void backButton_Click(object sender, EventArgs e)
        {
            // Returns to the page recorded before this one in the page history.
            MainController.Instance.ActionManager.PageHistory.GotoPreviousPage();
        }

        #endregion

        #region ElementPanel Overrides

        /// <summary>
        /// Adds one element info per expander currently shown, and adds none before a timeline
        /// category has been clicked.
        /// </summary>
        public override void DerivedAddElementInfos()
        {
            foreach ( Expander expander in this.expanders )
            {
                this.elementContainer.AddElementInfo( expander.GetGAPIProviderElementInfo( this.actionSequencesToBringIntoView ) );
            }
        }

        #endregion

        #region Base Overrides

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Disposes the container created in InitializeComponent before the base class releases
            // its own resources.
            if ( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #endregion

        #region Designer-generated

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.minimizeLabel = new meldanix.views.custom.controls.SmartLinkLabel();
            this.smartLabel1 = new meldanix.views.custom.controls.SmartLabel();
            this.expandLabel = new meldanix.views.custom.controls.SmartLinkLabel();
            this.scanReportTimeline = new formsview.views.custom.controls.carecenter.LttLiteScanReportTimeline();
            this.pageTitleLabel = new meldanix.views.custom.controls.SmartLabel();
            this.backButton = new meldanix.views.custom.controls.BlackGlowingButton();
            this.contentPanel = new meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel( this.components );
            this.scrollingPanel = new meldanix.views.custom.controls.DoubleBufferedPanel( this.components );
            this.flowLayoutPanel1.SuspendLayout();
            this.scrollingPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
            | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Controls.Add( this.minimizeLabel );
            this.flowLayoutPanel1.Controls.Add( this.smartLabel1 );
            this.flowLayoutPanel1.Controls.Add( this.expandLabel );
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point( 0, 228 );
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size( 690, 15 );
            this.flowLayoutPanel1.TabIndex = 4;
            this.flowLayoutPanel1.WrapContents = false;
            // 
            // minimizeLabel
            // 
            this.minimizeLabel.Action = null;
            this.minimizeLabel.ActiveLinkColor = System.Drawing.Color.White;
            this.minimizeLabel.ApplyDialogStyle = true;
            this.minimizeLabel.AutoSize = true;
            this.minimizeLabel.SmartColor = System.Drawing.Color.White;
            this.minimizeLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.minimizeLabel.SmartColor = System.Drawing.Color.White;
            this.minimizeLabel.Location = new System.Drawing.Point( 626, 0 );
            this.minimizeLabel.Name = "minimizeLabel";
            this.minimizeLabel.Size = new System.Drawing.Size( 61, 13 );
            this.minimizeLabel.TabIndex = 0;
            this.minimizeLabel.TabStop = true;
            this.minimizeLabel.Text = "Minimize All";
            this.minimizeLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler( this.minimizeLabel_LinkClicked );
            // 
            // smartLabel1
            // 
            this.smartLabel1.ApplyDialogStyle = true;
            this.smartLabel1.AutoSize = true;
            this.smartLabel1.SmartColor = System.Drawing.Color.White;
            this.smartLabel1.Location = new System.Drawing.Point( 608, 0 );
            this.smartLabel1.Name = "smartLabel1";
            this.smartLabel1.Size = new System.Drawing.Size( 12, 13 );
            this.smartLabel1.TabIndex = 1;
            this.smartLabel1.Text = "/";
            this.smartLabel1.UseMnemonic = false;
            // 
            // expandLabel
            // 
            this.expandLabel.Action = null;
            this.expandLabel.ActiveLinkColor = System.Drawing.Color.White;
            this.expandLabel.ApplyDialogStyle = true;
            this.expandLabel.AutoSize = true;
            this.expandLabel.ForeColor = System.Drawing.Color.White;
            this.expandLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.expandLabel.SmartColor = System.Drawing.Color.White;
            this.expandLabel.Location = new System.Drawing.Point( 545, 0 );
            this.expandLabel.Name = "expandLabel";
            this.expandLabel.Size = new System.Drawing.Size( 57, 13 );
            this.expandLabel.TabIndex = 2;
            this.expandLabel.TabStop = true;
            this.expandLabel.Text = "Expand All";
            this.expandLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler( this.expandLabel_LinkClicked );
            // 
            // scanReportTimeline
            // 
            this.scanReportTimeline.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
            | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.scanReportTimeline.Location = new System.Drawing.Point( 0, 30 );
            this.scanReportTimeline.Name = "scanReportTimeline";
            this.scanReportTimeline.Size = new System.Drawing.Size( 690, 200 );
            this.scanReportTimeline.TabIndex = 3;
            // 
            // pageTitleLabel
            // 
            this.pageTitleLabel.ApplyDialogStyle = true;
            this.pageTitleLabel.AutoSize = true;
            this.pageTitleLabel.SmartColor = System.Drawing.Color.White;
            this.pageTitleLabel.Location = new System.Drawing.Point( 96, 5 );
            this.pageTitleLabel.Name = "pageTitleLabel";
            this.pageTitleLabel.Size = new System.Drawing.Size( 188, 13 );
            this.pageTitleLabel.TabIndex = 2;
            this.pageTitleLabel.Text = "Performance and Configuration History";
            this.pageTitleLabel.UseMnemonic = false;
            // 
            // backButton
            // 
            this.backButton.Action = null;
            this.backButton.ApplyDialogStyle = true;
            this.backButton.IgnoreBlackButtonBehavior = false;
            this.backButton.Location = new System.Drawing.Point( 0, 0 );
            this.backButton.Name = "backButton";
            this.backButton.Size = new System.Drawing.Size( 90, 23 );
            this.backButton.TabIndex = 1;
            this.backButton.Text = "Back";
            this.backButton.ToolTipText = "";
            this.backButton.Click += new System.EventHandler( this.backButton_Click );
            // 
            // contentPanel
            // 
            this.contentPanel.AutoSize = true;
            this.contentPanel.ColumnCount = 1;
            this.contentPanel.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 50F ) );
            this.contentPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.contentPanel.Location = new System.Drawing.Point( 0, 0 );
            this.contentPanel.Name = "contentPanel";
            this.contentPanel.RowCount = 1;
            this.contentPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 50F ) );
            this.contentPanel.Size = new System.Drawing.Size( 690, 0 );
            this.contentPanel.TabIndex = 6;
            // 
            // scrollingPanel
            // 
            this.scrollingPanel.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
            | System.Windows.Forms.AnchorStyles.Left )
            | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.scrollingPanel.AutoScroll = true;
            this.scrollingPanel.Controls.Add( this.contentPanel );
            this.scrollingPanel.Location = new System.Drawing.Point( 0, 249 );
            this.scrollingPanel.Name = "scrollingPanel";
            this.scrollingPanel.Size = new System.Drawing.Size( 690, 298 );
            this.scrollingPanel.TabIndex = 5;
            this.scrollingPanel.ThisThumbScroll = true;
            // 
            // PerformanceAndConfigurationHistoryPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add( this.scrollingPanel );
            this.Controls.Add( this.flowLayoutPanel1 );
            this.Controls.Add( this.scanReportTimeline );
            this.Controls.Add( this.pageTitleLabel );
            this.Controls.Add( this.backButton );
            this.Name = "PerformanceAndConfigurationHistoryPage";
            this.Size = new System.Drawing.Size( 690, 550 );
            this.flowLayoutPanel1.ResumeLayout( false );
            this.flowLayoutPanel1.PerformLayout();
            this.scrollingPanel.ResumeLayout( false );
            this.scrollingPanel.PerformLayout();
            this.ResumeLayout( false );
            this.PerformLayout();

        }

        #endregion
    }
}
