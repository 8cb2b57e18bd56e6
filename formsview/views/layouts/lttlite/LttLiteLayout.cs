/*
 * A WinForms layout control with three rows: a header, a link panel and a page panel below them.
 * Callers host one UserControl per slot, and the footer slot is ignored. The control listens to
 * the application-wide page action event, and it paints its own background image below the header
 * only while the last executed action was ShowHomePage. The link panel's height switches between
 * 60 and 160 with the control's height, and a height of 1 marks it as hidden. Dispose must run so
 * the event subscription on the singleton is removed.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using meldanix.controllers;
using meldanix.views.custom.controls;
using meldanix.views.layouts;
using formsview.controllers.actions.pagenav;

namespace formsview.views.layouts.lttlite
{
    internal class LttLiteLayout : System.Windows.Forms.UserControl, ILayout
    {
        #region Private Fields
        /// <summary>
        /// This starts false, so nothing is painted until a ShowHomePage action runs.
        /// </summary>
        bool showBackground = false;
        /// <summary>
        /// The image is kept in this field rather than in Control.BackgroundImage, so the base
        /// class never paints it and only OnPaint draws it.
        /// </summary>
        Image background = null;
        #endregion

        #region ILayout Members
        public LttLiteLayout()
        {
            InitializeComponent();
            // UserPaint together with OptimizedDoubleBuffer renders OnPaint through an off-screen
            // buffer, which cuts flicker on the repaints that page changes trigger.
            SetStyle(ControlStyles.UserPaint |
            ControlStyles.OptimizedDoubleBuffer, true);
            this.BackgroundImageLayout = ImageLayout.Stretch;
            // The table covers the whole control, so it is made transparent to keep the image
            // drawn in OnPaint visible behind the rows.
            doubleBufferedTableLayoutPanel1.BackColor = Color.Transparent;
            // The singleton's event holds a reference to this control until Dispose unsubscribes.
            MainController.Instance.ActionManager.OnPageActionExecuted += ActionManager_OnPageActionExecuted;
        }

        /// <summary>
        /// The background shows behind the home page only, and a repaint follows only when that
        /// changes.
        /// </summary>
        private void ActionManager_OnPageActionExecuted(object sender, PageActionExecutedEvtArgs e)
        {
            // Two home-page actions in a row cause no repaint; moving from home to any other
            // action sets the flag to false and invalidates once.
            if (showBackground != e.PageAction is ShowHomePage)
            {
                showBackground = e.PageAction is ShowHomePage;
                Invalidate();
            }
        }

        public UserControl HeaderPanelControl
        {
            get
            {
                if (headerPanel.Controls.Count == 1)
                {
                    return (UserControl)this.headerPanel.Controls[0];
                }
                return null;
            }
            set
            {
                this.headerPanel.SuspendLayout();
                this.headerPanel.Controls.Clear();
                if (value != null)
                {
                    // Dock, a zero margin and the panel's size are set before the add, so the
                    // control fits the panel as soon as it joins.
                    value.Dock = DockStyle.Fill;
                    value.Margin = new Padding(0, 0, 0, 0);
                    value.Size = this.headerPanel.Size;
                    this.headerPanel.Controls.Add(value);
                }
                this.headerPanel.ResumeLayout();
            }
        }

        public UserControl PagePanelControl
        {
            get
            {
                if (pagePanel.Controls.Count == 1)
                {
                    return (UserControl)this.pagePanel.Controls[0];
                }
                return null;
            }
            set
            {
                this.pagePanel.SuspendLayout();
                this.pagePanel.Controls.Clear();
                if (value != null)
                {
                    value.Dock = DockStyle.Fill;
                    value.Margin = new Padding(0, 0, 0, 0);
                    value.Size = this.pagePanel.Size;
                    this.pagePanel.Controls.Add(value);
                }
                this.pagePanel.ResumeLayout(true);
            }
        }

        /// <summary>
        /// Setting a link control does not change its Visible state; that changes only when
        /// LinkPanelVisibility is assigned.
        /// </summary>
        public UserControl LinkPanelControl
        {
            get
            {
                if (linkPanel.Controls.Count == 1)
                {
                    return (UserControl)this.linkPanel.Controls[0];
                }
                return null;
            }
            set
            {
                this.linkPanel.SuspendLayout();
                this.linkPanel.Controls.Clear();
                if (value != null)
                {
                    value.Dock = DockStyle.Fill;
                    value.Margin = new Padding(0, 0, 0, 0);
                    value.Size = this.linkPanel.Size;
                    this.linkPanel.Controls.Add(value);
                }
                this.linkPanel.ResumeLayout();
            }
        }

        public UserControl FooterPanelControl
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        public PanelVisibility FooterVisibility
        {
            get
            {
                return PanelVisibility.Hide;
            }
            set
            {
            }
        }

        public PanelVisibility LinkPanelVisibility
        {
            get
            {
                // The rows are auto-sized, so the panel's height decides the row's height. A
                // height of 1 or less counts as hidden because that is the value the setter uses
                // to collapse the panel.
                if (this.linkPanel.Height <= 1)
                {
                    return PanelVisibility.Hide;
                }
                else
                {
                    return PanelVisibility.Visible;
                }
            }
            set
            {
                if (value == PanelVisibility.Visible)
                {
                    // Forcing makes the panel grow to 60 or 160 even when it was collapsed to 1.
                    AdjustLinkPanelHeight(true);
                    // The getter returns null for an empty panel, so only a hosted link control is
                    // shown.
                    if (this.LinkPanelControl != null)
                        this.LinkPanelControl.Visible = true;
                }
                else
                {
                    // The value 1 is the hidden marker that the getter and AdjustLinkPanelHeight
                    // test for.
                    this.linkPanel.Height = 1;
                    if (this.LinkPanelControl != null)
                        this.LinkPanelControl.Visible = false;
                }
            }
        }

        Image ILayout.BackgroundImage
        {
            get
            {
                return background;
            }
            set
            {
                // No Invalidate call follows, so a new image appears only on the next repaint.
                background = value;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (background != null && showBackground)
            {
                // The image is stretched from the header's bottom to the bottom of the control.
                // For example, a 460-tall control with a 60-tall header draws it at y=60 and 400
                // high.
                e.Graphics.DrawImage(this.background, 0, this.headerPanel.Bottom, this.Width, this.Height - this.headerPanel.Height);
            }
        }

        void AdjustLinkPanelHeight(bool forceToBeVisible)
        {
            // Below 600 the target height is 60, and above 600 it is 160; at exactly 600 neither
            // branch runs and the height stays as it was. A panel at height 1 grows only when
            // forced, so a hidden panel stays hidden.
            if (this.Height < 600 && this.linkPanel.Height != 60)
            {
                if (this.linkPanel.Height > 1 || forceToBeVisible)
                {
                    this.linkPanel.Height = 60;
                }
            }
            if (this.Height > 600 && this.linkPanel.Height != 160)
            {
                if (this.linkPanel.Height > 1 || forceToBeVisible)
                {
                    this.linkPanel.Height = 160;
                }
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // Resizing does not force the panel, so it rescales only while it is visible.
            AdjustLinkPanelHeight(false);
        }
        #endregion

        #region Component Designer generated code

        private System.ComponentModel.IContainer components;
        private DoubleBufferedTableLayoutPanel doubleBufferedTableLayoutPanel1;
        private DoubleBufferedPanel headerPanel;
        private DoubleBufferedPanel linkPanel;
        private DoubleBufferedPanel pagePanel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The event is unhooked whatever the disposing flag is, so the singleton stops calling
            // into a disposed control.
            MainController.Instance.ActionManager.OnPageActionExecuted -= ActionManager_OnPageActionExecuted;
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.doubleBufferedTableLayoutPanel1 = new DoubleBufferedTableLayoutPanel(this.components);
            this.headerPanel = new DoubleBufferedPanel(this.components);
            this.pagePanel = new DoubleBufferedPanel(this.components);
            this.linkPanel = new DoubleBufferedPanel(this.components);
            this.doubleBufferedTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // doubleBufferedTableLayoutPanel1
            // 
            this.doubleBufferedTableLayoutPanel1.ColumnCount = 1;
            this.doubleBufferedTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.headerPanel, 0, 0);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.pagePanel, 0, 2);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.linkPanel, 0, 1);
            this.doubleBufferedTableLayoutPanel1.Dock = DockStyle.Fill;
            this.doubleBufferedTableLayoutPanel1.Location = new Point(0, 0);
            this.doubleBufferedTableLayoutPanel1.Margin = new Padding(0);
            this.doubleBufferedTableLayoutPanel1.Name = "doubleBufferedTableLayoutPanel1";
            this.doubleBufferedTableLayoutPanel1.RowCount = 3;
            this.doubleBufferedTableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.doubleBufferedTableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.doubleBufferedTableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.doubleBufferedTableLayoutPanel1.Size = new Size(530, 460);
            this.doubleBufferedTableLayoutPanel1.TabIndex = 0;
            // 
            // headerPanel
            // 
            this.headerPanel.Dock = DockStyle.Fill;
            this.headerPanel.Location = new Point(0, 0);
            this.headerPanel.Margin = new Padding(0);
            this.headerPanel.Name = "headerPanel";
            this.headerPanel.Size = new Size(530, 60);
            this.headerPanel.TabIndex = 0;
            this.headerPanel.ThisThumbScroll = true;
            // 
            // pagePanel
            // 
            this.pagePanel.Dock = DockStyle.Fill;
            this.pagePanel.Location = new Point(10, 220);
            this.pagePanel.Margin = new Padding(10, 0, 10, 10);
            this.pagePanel.Name = "pagePanel";
            this.pagePanel.Size = new Size(510, 240);
            this.pagePanel.TabIndex = 2;
            this.pagePanel.ThisThumbScroll = true;
            // 
            // linkPanel
            // 
            this.linkPanel.Dock = DockStyle.Fill;
            this.linkPanel.Location = new Point(0, 60);
            this.linkPanel.Margin = new Padding(0);
            this.linkPanel.Name = "linkPanel";
            this.linkPanel.Size = new Size(530, 160);
            this.linkPanel.TabIndex = 1;
            this.linkPanel.ThisThumbScroll = true;
            // 
            // LttLiteLayout
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.doubleBufferedTableLayoutPanel1);
            this.Name = "LttLiteLayout";
            this.Size = new Size(530, 460);
            this.doubleBufferedTableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
