/*
 * Draws a row of tab-shaped labels that switch the main window between pages, and keeps the
 * highlighted tab in step with whatever page is shown. The constructor builds an ordered list of
 * tab specs, each a caption plus the action to run, binds them to the labels, and subscribes to
 * the action manager's page-executed event. Clicking a tab runs its action through the action
 * manager, and the event handler maps each executed page action back to a column index and
 * repaints the table. When scriptlets finish running, the health, security and alerts labels turn
 * red if alert results report issues in those categories. List index, column number and label
 * number (minus one) must stay aligned for clicks and highlighting to match.
 */
namespace formsview.views.panels.carecenter
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Windows.Forms;

	using PelviMex.Actions;
	using PelviMex.AddOn;
	using meldanix.controllers;
    using meldanix.helpers.externalinterfaces.events;
	using meldanix.models.alerts;
    using meldanix.models.properties;
    using meldanix.models.scriptlet;
    using meldanix.views.custom.controls;

    using formsview.controllers.actions.pagenav;

    class TabbedLinkPanel : UserControl
    {
        /// <summary>
        /// Column of the highlighted tab, compared against each cell's column in CellPaint and used
        /// as the starting point in SequenceTabSpec; 0 is the home tab.
        /// </summary>
        private int selectedTabIdx = 0;
        /// <summary>
        /// Issue totals, reset and recomputed from the alerts cache on every UpdateLabelColors
        /// call.
        /// </summary>
        private int systemHealthProblems = 0;
        private int systemSecurityProblems = 0;

        /// <summary>
        /// Pairs a tab's caption with the action that tab runs when clicked.
        /// </summary>
        private class TabSpec
        {
            public string TabName;
            public IAction Action;
            public TabSpec(string name, IAction action)
            {
                TabName = name;
                Action = action;
            }
        }

        /// <summary>
        /// Order is significant: entry i is drawn in column i and is also what tabTable_MouseClick
        /// and SequenceTabSpec index into.
        /// </summary>
        private List<TabSpec> tabSpecs = new List<TabSpec>();

        public TabbedLinkPanel()
        {
            InitializeComponent();

            this.tabSpecs.Add(new TabSpec(MeldanixLocalization.GetString(
                "CUIWindow.tablink.home"), new ShowHomePage()));
            this.tabSpecs.Add(new TabSpec(MeldanixLocalization.GetString(
                "CUIWindow.tablink.systemhealth"), new ShowSystemHealthPage()));
            this.tabSpecs.Add(new TabSpec(MeldanixLocalization.GetString(
                "CUIWindow.tablink.systemsecurity"), new ShowSystemSecurityPage()));
            this.tabSpecs.Add(new TabSpec(MeldanixLocalization.GetString(
                "CUIWindow.tablink.diagntools"), new ShowDiagnosticsAndToolsPage()));
            this.tabSpecs.Add(new TabSpec(MeldanixLocalization.GetString(
                "CUIWindow.tablink.alerts"), new ShowAlertsPage()));

            // tabNum is post-incremented, so label N gets spec N-1, and after the five calls it is
            // 5, which is the index of the optional Support spec.
            int tabNum = 0;
            FixSmartLabel(this.smartLabel1, tabSpecs[tabNum++]);
            FixSmartLabel(this.smartLabel2, tabSpecs[tabNum++]);
            FixSmartLabel(this.smartLabel3, tabSpecs[tabNum++]);
            FixSmartLabel(this.smartLabel4, tabSpecs[tabNum++]);
            FixSmartLabel(this.smartLabel5, tabSpecs[tabNum++]);

            // Only the two tablet or wave page styles get a sixth Support tab; in every other
            // style the list stays at five entries and the sixth label is hidden.
            if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.MvdTablets ||
                AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.MvdWaves)
            {
                tabSpecs.Add(new TabSpec( "Support", new ShowWebSupportPage()));
                FixSmartLabel(this.smartLabel6, tabSpecs[tabNum++]);
            }
            else
            {
                this.smartLabel6.Visible = false;
            }

            BackColor = AppSetting.TABBEDLINKPANEL_BACK_COLOR.ColorValue;
            // Removed again in Dispose so the shared action manager stops calling into a disposed
            // panel.
            MainController.Instance.ActionManager.OnPageActionExecuted
                    += new EventHandler<PageActionExecutedEvtArgs>(ActionManager_OnPageActionExecuted);
            if (AppSetting.LOAD_SCRIPTLETS_ENABLED.BoolValue)
            {
                MainController.Instance.ScriptletLoader.RegisterAndRunScriptletRunCompleteDelegate(
                    new VoidDelegate(UpdateLabelColors));
            }
        }

        /// <summary>
        /// Counts alert-status check results, suppressed ones included, per category and recolours
        /// three labels. Example: two health results with IssueCount 2 and 1 and no security
        /// results give health 3 and security 0, so labels 2 and 5 turn red and label 3 stays
        /// black.
        /// </summary>
        private void UpdateLabelColors()
        {

            List<CheckResult> checks =
                AlertsCache.Instance.GetCheckResults(ActionItemStatus.Alert,
                AlertsCache.IgnoredChecksPolicy.INCLUDE_SUPPRESSED);

            systemHealthProblems = 0;
            systemSecurityProblems = 0;

            foreach (CheckResult cr in checks)
            {
                if (cr.ScriptletLocation == Category.HealthActionItem)
                {
                    systemHealthProblems += cr.IssueCount;
                }
                if (cr.ScriptletLocation == Category.SecurityActionItem)
                {
                    systemSecurityProblems += cr.IssueCount;
                }
            }

            // Label 2 is the health tab, label 3 the security tab, and label 5 the alerts tab,
            // which is red if either category has issues.
            SetSmartLabelColor(smartLabel2, systemHealthProblems > 0);
            SetSmartLabelColor(smartLabel3, systemSecurityProblems > 0);
            SetSmartLabelColor(smartLabel5, (systemSecurityProblems > 0 || 
                systemHealthProblems > 0));

            // this function gets called back when the scriptlets finish running, and this is a secondary
            // place to be notified when the scriptlets finish
            MainController.Instance.ScriptletLoader.
                RegisterScriptletRunCompleteDelegate(UpdateLabelColors);
        }

        /// <summary>
        /// The parameter shadows the field of the same name; whichever label is passed in is
        /// recoloured.
        /// </summary>
        void SetSmartLabelColor(SmartLabel smartLabel1, bool hasProblems)
        {
            if (hasProblems)
            {
                 smartLabel1.SmartColor = Color.Red;
            }
            else
            {
                smartLabel1.SmartColor = Color.Black;
            }
        }

        /// <summary>
        /// Overrides the designer's layout for a tab label and stores the spec's action in Tag, so
        /// the single TabLabelClicked handler can serve every label.
        /// </summary>
        private void FixSmartLabel(SmartLabel label, TabSpec tabSpec)
        {
            label.Anchor = AnchorStyles.None;
            label.AutoSize = true;
            label.BackColor = Color.Transparent;
            label.Click += new System.EventHandler(this.TabLabelClicked);
            label.Location = new System.Drawing.Point(0, 0);
            label.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            label.Tag = tabSpec.Action;
            label.Text = tabSpec.TabName;
            label.Dock = DockStyle.Fill;
        }

        private void TabLabelClicked(object sender, EventArgs e)
        {
            // Relies on Tag having been set to an IAction by FixSmartLabel; a label without that
            // setup would fail this cast.
            IAction action = (IAction)((Control)sender).Tag;
            MainController.Instance.ActionManager.Execute(action);
        }

        /// <summary>
        /// Maps the executed page action's type to its tab column. Pages without a tab keep the
        /// previous selection, but the table is still repainted and Enabled is still recomputed.
        /// </summary>
        void ActionManager_OnPageActionExecuted(object source, PageActionExecutedEvtArgs args)
        {
            if (args.PageAction is ShowHomePage)
            {
                selectedTabIdx = 0;
            }
            else if (args.PageAction is ShowSystemHealthPage)
            {
                selectedTabIdx = 1;
            }
            else if (args.PageAction is ShowSystemSecurityPage)
            {
                selectedTabIdx = 2;
            }
            else if (args.PageAction is ShowDiagnosticsAndToolsPage)
            {
                selectedTabIdx = 3;
            }
            else if (args.PageAction is ShowAlertsPage)
            {
                selectedTabIdx = 4;
            }
            else if (args.PageAction is ShowWebSupportPage)
            {
                selectedTabIdx = 5;
            }
            else
            {
                // don't update tab for miscellaneous pages 
            }

            // Invalidating makes CellPaint run again so the new selection is drawn.
            this.tabTable.Invalidate();

            IPageAction pageAction = args.PageAction;

            // The panel is disabled while a page action reports a diagnostics test run; any other
            // page action re-enables it.
            if ((pageAction is IPageActionEx) && ((pageAction as IPageActionEx).DiagnosticsTestRun))
            {
                this.Enabled = false;
            }
            else
            {
                this.Enabled = true;
            }
        }

        private void smartLinkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Creates a new page action and runs it through the action manager, the same path tab
            // clicks take.
            MainController.Instance.ActionManager.Execute(new ShowSystemHealthPage());
        }

        private void smartLinkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            MainController.Instance.ActionManager.Execute(new ShowSystemSecurityPage());
        }

        private void smartLinkLabel3_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            MainController.Instance.ActionManager.Execute(new ShowAnswerCenterPage());
        }

        private void smartLinkLabel4_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            MainController.Instance.ActionManager.Execute(new ShowAdvancedToolsPage());
        }

        private void smartLinkLabel5_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            MainController.Instance.ActionManager.Execute(new ShowAlertsPage());
        }

        /// <summary>
        /// Paints each tab cell as a rounded tab. The last column is a fixed 20-pixel spacer and is
        /// left unpainted.
        /// </summary>
        private void doubleBufferedTableLayoutPanel1_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            if (e.Column == this.tabTable.ColumnCount - 1)
            {
                return;
            }
            

            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            Rectangle myRect = e.CellBounds;
            // LinearGradientBrush throws on a zero-width or zero-height rectangle, so empty cells,
            // for example during layout, are skipped.
            if (myRect.Width * myRect.Height > 0)
            {

                Brush myBrush = new LinearGradientBrush(myRect,
                    Color.LightGray, Color.White, 90);
                // The selected tab is filled plain white, while the others shade from light gray
                // to white at a 90-degree angle.
                if (this.selectedTabIdx == e.Column)
                {
                    myBrush = new LinearGradientBrush(myRect, Color.White, Color.White, 90);
                }

                GraphicsPath tabrect = TabRectanglePath(e.CellBounds, 10);

                e.Graphics.FillPath(myBrush, tabrect);
                e.Graphics.DrawPath(new Pen(Color.Black), tabrect);

                // Unselected tabs get a line along their bottom edge, which the selected tab
                // lacks, so it appears joined to the page below.
                if (this.selectedTabIdx != e.Column)
                {
                    e.Graphics.DrawLine(new Pen(Color.Black),
                        e.CellBounds.X,
                        e.CellBounds.Y + e.CellBounds.Height - 1,
                        e.CellBounds.X + e.CellBounds.Width,
                        e.CellBounds.Y + e.CellBounds.Height - 1);
                }
            }
        }

        /// <summary>
        /// Builds an open-bottomed tab outline with rounded top corners, where d is the corner
        /// diameter (radius times two). Example: for cell (10,0,64,33) with radius 10 the path runs
        /// from (10,33) up to (10,10), arcs through box (10,0,20,20), arcs through box
        /// (54,0,20,20), then runs down from (74,10) to (74,33), and CloseFigure joins the end back
        /// to the start.
        /// </summary>
        private GraphicsPath TabRectanglePath(Rectangle rectangle, int radius)
        {
            GraphicsPath path = new GraphicsPath();
            int X = rectangle.Left, Y = rectangle.Top,
              l = rectangle.Width, h = rectangle.Height;
            int d = radius << 1;

            path.StartFigure();
            path.AddLine(X, Y + h, X, Y + radius);
            path.AddArc(X, Y, d, d, 180, 90);
            path.AddArc(X + l - d, Y, d, d, 270, 90);
            path.AddLine(X + l, Y + radius, X + l, Y + h);
            path.CloseFigure();
            return path;
        }

        /// <summary>
        /// Hit-tests a click by adding up column widths from the left edge. A click strictly inside
        /// a column runs that column's spec, while a click exactly on a boundary matches no column.
        /// </summary>
        private void tabTable_MouseClick(object sender, MouseEventArgs e)
        {
            int offset = 0;

            for (int col = 0; col < this.tabTable.ColumnStyles.Count; col++)
            {
                ColumnStyle colWidth = this.tabTable.ColumnStyles[col];
                if (e.X > offset && e.X < (offset + colWidth.Width))
                {
                    MainController.Instance.ActionManager.Execute(tabSpecs[col].Action);
                    return;
                }
                else
                {
                    offset += (int)colWidth.Width;
                }
            }
        }

        /// <summary>
        /// Moves the selection by i tabs with wrap-around; adding Count keeps the sum non-negative
        /// for i down to -Count. Example with five specs: selected 0 and i = -1 gives (0+5-1)%5 =
        /// 4, and selected 4 and i = 1 gives 10%5 = 0.
        /// </summary>
        public void SequenceTabSpec(int i)
        {
            int newIndex = (this.selectedTabIdx + tabSpecs.Count + i) % tabSpecs.Count;
            MainController.Instance.ActionManager.Execute(tabSpecs[newIndex].Action);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // Removing a newly constructed delegate works because delegates compare equal when
            // their target and method match.
            MainController.Instance.ActionManager.OnPageActionExecuted -=
                    new EventHandler<PageActionExecutedEvtArgs>(ActionManager_OnPageActionExecuted);
            base.Dispose(disposing);
        }

        #region Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabTable = new meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel(this.components);
            this.smartLabel1 = new meldanix.views.custom.controls.SmartLabel();
            this.smartLabel2 = new meldanix.views.custom.controls.SmartLabel();
            this.smartLabel3 = new meldanix.views.custom.controls.SmartLabel();
            this.smartLabel4 = new meldanix.views.custom.controls.SmartLabel();
            this.smartLabel5 = new meldanix.views.custom.controls.SmartLabel();
            this.smartLabel6 = new meldanix.views.custom.controls.SmartLabel();
            this.tabTable.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabTable
            // 
            this.tabTable.ColumnCount = 7;
            this.tabTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tabTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tabTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tabTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tabTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tabTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tabTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tabTable.Controls.Add(this.smartLabel1, 0, 0);
            this.tabTable.Controls.Add(this.smartLabel2, 1, 0);
            this.tabTable.Controls.Add(this.smartLabel3, 2, 0);
            this.tabTable.Controls.Add(this.smartLabel4, 3, 0);
            this.tabTable.Controls.Add(this.smartLabel5, 4, 0);
            this.tabTable.Controls.Add(this.smartLabel6, 5, 0);
            this.tabTable.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tabTable.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tabTable.Location = new System.Drawing.Point(0, 0);
            this.tabTable.Margin = new System.Windows.Forms.Padding(0);
            this.tabTable.Name = "tabTable";
            this.tabTable.Padding = new System.Windows.Forms.Padding(7, 0, 8, 0);
            this.tabTable.RowCount = 1;
            this.tabTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabTable.Size = new System.Drawing.Size(765, 33);
            this.tabTable.TabIndex = 5;
            this.tabTable.CellPaint += new System.Windows.Forms.TableLayoutCellPaintEventHandler(this.doubleBufferedTableLayoutPanel1_CellPaint);
            // 
            // smartLabel1
            // 
            this.smartLabel1.ApplyDialogStyle = true;
            this.smartLabel1.AutoSize = true;
            this.smartLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.smartLabel1.Location = new System.Drawing.Point(10, 0);
            this.smartLabel1.Name = "smartLabel1";
            this.smartLabel1.Size = new System.Drawing.Size(64, 33);
            this.smartLabel1.TabIndex = 0;
            this.smartLabel1.Text = "smartLabel1";
            this.smartLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // smartLabel2
            // 
            this.smartLabel2.ApplyDialogStyle = true;
            this.smartLabel2.AutoSize = true;
            this.smartLabel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.smartLabel2.Location = new System.Drawing.Point(80, 0);
            this.smartLabel2.Name = "smartLabel2";
            this.smartLabel2.Size = new System.Drawing.Size(64, 33);
            this.smartLabel2.TabIndex = 1;
            this.smartLabel2.Text = "smartLabel2";
            this.smartLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // smartLabel3
            // 
            this.smartLabel3.ApplyDialogStyle = true;
            this.smartLabel3.AutoSize = true;
            this.smartLabel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.smartLabel3.Location = new System.Drawing.Point(150, 0);
            this.smartLabel3.Name = "smartLabel3";
            this.smartLabel3.Size = new System.Drawing.Size(64, 33);
            this.smartLabel3.TabIndex = 2;
            this.smartLabel3.Text = "smartLabel3";
            this.smartLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // smartLabel4
            // 
            this.smartLabel4.ApplyDialogStyle = true;
            this.smartLabel4.AutoSize = true;
            this.smartLabel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.smartLabel4.Location = new System.Drawing.Point(220, 0);
            this.smartLabel4.Name = "smartLabel4";
            this.smartLabel4.Size = new System.Drawing.Size(64, 33);
            this.smartLabel4.TabIndex = 3;
            this.smartLabel4.Text = "smartLabel4";
            this.smartLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // smartLabel5
            // 
            this.smartLabel5.ApplyDialogStyle = true;
            this.smartLabel5.AutoSize = true;
            this.smartLabel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.smartLabel5.Location = new System.Drawing.Point(290, 0);
            this.smartLabel5.Name = "smartLabel5";
            this.smartLabel5.Size = new System.Drawing.Size(64, 33);
            this.smartLabel5.TabIndex = 4;
            this.smartLabel5.Text = "smartLabel5";
            this.smartLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // smartLabel6
            // 
            this.smartLabel6.ApplyDialogStyle = true;
            this.smartLabel6.AutoSize = true;
            this.smartLabel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.smartLabel6.Location = new System.Drawing.Point(360, 0);
            this.smartLabel6.Name = "smartLabel6";
            this.smartLabel6.Size = new System.Drawing.Size(64, 33);
            this.smartLabel6.TabIndex = 5;
            this.smartLabel6.Text = "smartLabel6";
            this.smartLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TabbedLinkPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tabTable);
            this.Name = "TabbedLinkPanel";
            this.Size = new System.Drawing.Size(765, 33);
            this.tabTable.ResumeLayout(false);
            this.tabTable.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Seven columns: six tab labels followed by the fixed-width spacer that CellPaint skips.
        /// </summary>
        private DoubleBufferedTableLayoutPanel tabTable;
        private SmartLabel smartLabel1;
        private SmartLabel smartLabel2;
        private SmartLabel smartLabel3;
        private SmartLabel smartLabel4;
        private SmartLabel smartLabel5;
        private SmartLabel smartLabel6;
        private IContainer components;
        #endregion
    }
}
