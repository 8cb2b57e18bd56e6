/*
 * Arranges a header across the top, a link panel in a 220-pixel left column and a page panel
 * filling the rest of a two-column, two-row table. Each panel setter takes out the panel's current
 * child and docks the new control to fill the panel. Each getter returns that child only when the
 * panel holds exactly one. The constructor subscribes to the shared action manager so that each
 * executed page action updates a flag, and painting draws the stored background image below the
 * header only while that flag says the last action was ShowHomePage. The footer members ignore
 * assignments and report null or hidden.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using meldanix.controllers;
using meldanix.models.properties;
using meldanix.views.layouts;
using formsview.controllers.actions.pagenav;

namespace formsview.views.layouts
{
    internal class ClassicTableLayout : System.Windows.Forms.UserControl, ILayout
    {
        /// <summary>
        /// Constructs a ClassicTableLayout object
        /// </summary>
        public ClassicTableLayout()
        {
            InitializeComponent();

            // UserPaint lets OnPaint draw the background image itself, and double buffering keeps
            // repaints from flickering.
            SetStyle(ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer, true);
            BackgroundImageLayout = ImageLayout.Stretch;
            // Transparent, so the table's own fill does not cover the image that OnPaint draws.
            doubleBufferedTableLayoutPanel1.BackColor = Color.Transparent;
            headerPanel.BackColor = AppSetting.COLOR_HEADER_BACKCOLOR.ColorValue;

            MainController.Instance.ActionManager.OnPageActionExecuted += ActionManager_OnPageActionExecuted;
        }

        /// <summary>
        /// True only while the most recently executed page action was ShowHomePage, and false at
        /// start, so no image appears until the home page is shown.
        /// </summary>
        private bool showBackground;

        /// <summary>
        /// Handles when a page is executed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ActionManager_OnPageActionExecuted(object sender, PageActionExecutedEvtArgs e)
        {
            // Comparing first means Invalidate runs only when the flag flips, so two non-home
            // actions in a row cause no repaint.
            if (showBackground != e.PageAction is ShowHomePage)
            {
                showBackground = e.PageAction is ShowHomePage;
                Invalidate();
            }
        }

        /// <summary>
        /// Sets and gets the HeaderPanelControl
        /// </summary>
        public UserControl HeaderPanelControl
        {
            get
            {
                // Returns null for an empty panel, and also for a panel holding more than one
                // control.
                if (headerPanel.Controls.Count == 1)
                    return (UserControl)headerPanel.Controls[0];

                return null;
            }
            set
            {
                // Clear removes the previous control without disposing it, so the caller still
                // owns it.
                headerPanel.SuspendLayout();
                headerPanel.Controls.Clear();

                if (value != null)
                {
                    value.Dock = DockStyle.Fill;
                    value.Margin = new Padding(0, 0, 0, 0);
                    // Starts the control at the panel's size before docking takes over.
                    value.Size = headerPanel.Size;
                    headerPanel.Controls.Add(value);
                }

                headerPanel.ResumeLayout();
            }
        }

        /// <summary>
        /// Sets and gets PagePanelControl
        /// </summary>
        public UserControl PagePanelControl
        {
            get
            {
                if (pagePanel.Controls.Count == 1)
                    return (UserControl)pagePanel.Controls[0];

                return null;
            }
            set
            {
                pagePanel.SuspendLayout();
                pagePanel.Controls.Clear();

                if (value != null)
                {
                    value.Dock = DockStyle.Fill;
                    value.Margin = new Padding(0, 0, 0, 0);
                    value.Size = pagePanel.Size;
                    pagePanel.Controls.Add(value);
                }

                // Passing true forces an immediate layout pass here; the header and link setters
                // use the parameterless form.
                pagePanel.ResumeLayout(true);
            }
        }

        /// <summary>
        /// Sets or gets the LinkPanelControl
        /// </summary>
        public UserControl LinkPanelControl
        {
            get
            {
                if (linkPanel.Controls.Count == 1)
                    return (UserControl)linkPanel.Controls[0];

                return null;
            }
            set
            {
                linkPanel.SuspendLayout();
                linkPanel.Controls.Clear();

                if (value != null)
                {
                    value.Dock = DockStyle.Fill;
                    value.Margin = new Padding(0, 0, 0, 0);
                    value.Size = linkPanel.Size;
                    linkPanel.Controls.Add(value);
                }

                linkPanel.ResumeLayout();
            }
        }

        public UserControl FooterPanelControl
        {
            get { return null; }
            set { }
        }

        public PanelVisibility FooterVisibility
        {
            get { return PanelVisibility.HIDDEN; }
            set { }
        }

        public PanelVisibility LinkPanelVisibility
        {
            get
            {
                // Visibility is read from the first column's width, so any width other than 220
                // reports HIDDEN.
                if (doubleBufferedTableLayoutPanel1.ColumnStyles[0].Width != 220)
                    return PanelVisibility.HIDDEN;

                return PanelVisibility.VISIBLE;
            }
            set
            {
                // Any value other than VISIBLE collapses the column to 0, and the 100-percent page
                // column takes the whole width.
                if (value == PanelVisibility.VISIBLE)
                    doubleBufferedTableLayoutPanel1.ColumnStyles[0].Width = 220;
                else
                    doubleBufferedTableLayoutPanel1.ColumnStyles[0].Width = 0;
            }
        }

        /// <summary>
        /// Kept apart from Control.BackgroundImage so base painting never draws it, leaving OnPaint
        /// to decide when it shows.
        /// </summary>
        private Image background;
        Image ILayout.BackgroundImage
        {
            get { return background; }
            set { background = value; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // The headerPanel sits at y 0, so Bottom equals its height; with a 736-pixel control
            // and a 40-pixel header the image is drawn from y 40 and is 696 pixels tall.
            if (background != null && showBackground)
                e.Graphics.DrawImage(background, 0, headerPanel.Bottom, this.Width, this.Height - headerPanel.Height);
        }

        /// <summary>
        /// Clean up any resources being used
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The header row has an auto-size style and spans both columns, while the second row takes
        /// all remaining height.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.doubleBufferedTableLayoutPanel1 = new meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel(this.components);
            this.headerPanel = new meldanix.views.custom.controls.DoubleBufferedPanel(this.components);
            this.linkPanel = new meldanix.views.custom.controls.DoubleBufferedPanel(this.components);
            this.pagePanel = new meldanix.views.custom.controls.DoubleBufferedPanel(this.components);
            this.doubleBufferedTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // doubleBufferedTableLayoutPanel1
            // 
            this.doubleBufferedTableLayoutPanel1.ColumnCount = 2;
            this.doubleBufferedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 220F));
            this.doubleBufferedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.headerPanel, 0, 0);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.linkPanel, 0, 1);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.pagePanel, 1, 1);
            this.doubleBufferedTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.doubleBufferedTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.doubleBufferedTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.doubleBufferedTableLayoutPanel1.Name = "doubleBufferedTableLayoutPanel1";
            this.doubleBufferedTableLayoutPanel1.RowCount = 2;
            this.doubleBufferedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.doubleBufferedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.doubleBufferedTableLayoutPanel1.Size = new System.Drawing.Size(849, 736);
            this.doubleBufferedTableLayoutPanel1.TabIndex = 0;
            // 
            // headerPanel
            // 
            this.headerPanel.AutoSize = true;
            this.doubleBufferedTableLayoutPanel1.SetColumnSpan(this.headerPanel, 2);
            this.headerPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.headerPanel.Location = new System.Drawing.Point(0, 0);
            this.headerPanel.Margin = new System.Windows.Forms.Padding(0);
            this.headerPanel.Name = "headerPanel";
            this.headerPanel.Size = new System.Drawing.Size(849, 1);
            this.headerPanel.TabIndex = 0;
            // 
            // linkPanel
            // 
            this.linkPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.linkPanel.Location = new System.Drawing.Point(0, 0);
            this.linkPanel.Margin = new System.Windows.Forms.Padding(0);
            this.linkPanel.Name = "linkPanel";
            this.linkPanel.Size = new System.Drawing.Size(220, 736);
            this.linkPanel.TabIndex = 1;
            // 
            // pagePanel
            // 
            this.pagePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pagePanel.Location = new System.Drawing.Point(220, 0);
            this.pagePanel.Margin = new System.Windows.Forms.Padding(0);
            this.pagePanel.Name = "pagePanel";
            this.pagePanel.Size = new System.Drawing.Size(629, 736);
            this.pagePanel.TabIndex = 2;
            // 
            // ClassicTableLayout
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.doubleBufferedTableLayoutPanel1);
            this.Name = "ClassicTableLayout";
            this.Size = new System.Drawing.Size(849, 736);
            this.doubleBufferedTableLayoutPanel1.ResumeLayout(false);
            this.doubleBufferedTableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        private meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel doubleBufferedTableLayoutPanel1;
        private meldanix.views.custom.controls.DoubleBufferedPanel headerPanel;
        private meldanix.views.custom.controls.DoubleBufferedPanel linkPanel;
        private meldanix.views.custom.controls.DoubleBufferedPanel pagePanel;
    }
}
