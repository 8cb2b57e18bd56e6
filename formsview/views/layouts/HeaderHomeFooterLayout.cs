/*
 * Arranges header, page and footer controls in two nested horizontal split containers and exposes
 * them through ILayout. Each slot setter replaces the panel's contents with the given control
 * docked to fill, and each getter returns that single child or null. Footer visibility maps to the
 * inner container's collapsed second panel. The link slot and its visibility are inert. The
 * background image set through ILayout is drawn stretched behind the whole control.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using meldanix.views.layouts;


namespace formsview.views.layouts
{
    /// <summary>
    /// The outer split holds the header in a top panel fixed at 124 pixels. The inner split below
    /// holds the page on top and the footer in a bottom panel that keeps its height on resize.
    /// There is no link region.
    /// </summary>
    internal class HeaderHomeFooterLayout : System.Windows.Forms.UserControl, ILayout
    {
        public HeaderHomeFooterLayout()
        {
            InitializeComponent();
            // Stretching scales the image set through ILayout.BackgroundImage to the control's
            // full size.
            BackgroundImageLayout = ImageLayout.Stretch;
        }

        /// <summary>
        /// Sets and gets the HeaderPanelControl
        /// </summary>
        public UserControl HeaderPanelControl
        {
            get
            {
                // The cast holds because the setter only ever adds a UserControl.
                if (DoubleBufferedSplitContainer1.Panel1.Controls.Count == 1)
                    return (UserControl)DoubleBufferedSplitContainer1.Panel1.Controls[0];

                return null;
            }
            set
            {
                // Suspending layout means the clear, add and dock change cause one layout pass at
                // ResumeLayout instead of several.
                DoubleBufferedSplitContainer1.Panel1.SuspendLayout();
                // Clear detaches the previous control without disposing it.
                DoubleBufferedSplitContainer1.Panel1.Controls.Clear();

                // A null value leaves the panel empty, so the getter then returns null.
                if (value != null)
                {
                    DoubleBufferedSplitContainer1.Panel1.Controls.Add(value);
                    value.Dock = DockStyle.Fill;
                }

                DoubleBufferedSplitContainer1.Panel1.ResumeLayout();
            }
        }

        /// <summary>
        /// Sets and gets PagePanelControl
        /// </summary>
        public UserControl PagePanelControl
        {
            get
            {
                // Setters keep at most one child, so this returns that control, or null when the
                // panel is empty.
                if (DoubleBufferedSplitContainer2.Panel1.Controls.Count == 1)
                    return (UserControl)DoubleBufferedSplitContainer2.Panel1.Controls[0];

                return null;
            }
            set
            {
                // The page panel is the inner container's non-fixed panel, so it absorbs all
                // height changes on resize.
                DoubleBufferedSplitContainer2.Panel1.SuspendLayout();
                DoubleBufferedSplitContainer2.Panel1.Controls.Clear();

                if (value != null)
                {
                    DoubleBufferedSplitContainer2.Panel1.Controls.Add(value);
                    value.Dock = DockStyle.Fill;
                }

                DoubleBufferedSplitContainer2.Panel1.ResumeLayout();
            }
        }

        /// <summary>
        /// Sets or gets the LinkPanelControl
        /// </summary>
        public UserControl LinkPanelControl
        {
            // The getter always returns null and the setter discards its value, so no control can
            // be placed in a link slot.
            get { return null; }
            set { }
        }

        public UserControl FooterPanelControl
        {
            get
            {
                if (DoubleBufferedSplitContainer2.Panel2.Controls.Count == 1)
                    return (UserControl)DoubleBufferedSplitContainer2.Panel2.Controls[0];

                return null;
            }
            set
            {
                // Same replace-and-fill steps as the header and page setters, applied to the inner
                // container's fixed bottom panel.
                DoubleBufferedSplitContainer2.Panel2.SuspendLayout();
                DoubleBufferedSplitContainer2.Panel2.Controls.Clear();

                if (value != null)
                {
                    DoubleBufferedSplitContainer2.Panel2.Controls.Add(value);
                    value.Dock = DockStyle.Fill;
                }

                DoubleBufferedSplitContainer2.Panel2.ResumeLayout();
            }
        }
        /// <summary>
        /// Derived entirely from the inner container's Panel2Collapsed, with no separate field.
        /// </summary>
        public PanelVisibility FooterVisibility
        {
            get
            {
                return DoubleBufferedSplitContainer2.Panel2Collapsed ? PanelVisibility.HIDDEN : PanelVisibility.VISIBLE;
            }
            set
            {
                // Changes the collapse state only when the requested value differs from the
                // current collapse state of the footer panel.
                if (!DoubleBufferedSplitContainer2.Panel2Collapsed && value == PanelVisibility.HIDDEN)
                {
                    // Collapsing gives the footer's height to the page panel above it.
                    DoubleBufferedSplitContainer2.Panel2Collapsed = true;
                }
                else if (DoubleBufferedSplitContainer2.Panel2Collapsed && value == PanelVisibility.VISIBLE)
                {
                    // Expanding shows the footer panel below the page again.
                    DoubleBufferedSplitContainer2.Panel2Collapsed = false;
                }
            }
        }

        public PanelVisibility LinkPanelVisibility
        {
            // Always reports HIDDEN, and the setter ignores its value.
            get { return PanelVisibility.HIDDEN; }
            set { }
        }

        /// <summary>
        /// Maps to the control's own stretched image, so it shows behind every page rather than
        /// only the home page.
        /// </summary>
        Image ILayout.BackgroundImage
        {
            // Reads and writes base.BackgroundImage, the control's own image.
            get { return base.BackgroundImage; }
            set { base.BackgroundImage = value; }
        }

        /// <summary>
        /// Clean up any resources being used
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // base.Dispose also disposes the child controls, including the outer split container
            // and the inner one nested in it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The outer height splits as 124 header + 1 splitter + 570 inner = 695, and the inner as
        /// 418 page + 1 splitter + 151 footer = 570. AutoScaleMode None keeps these pixel sizes
        /// unscaled.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.DoubleBufferedSplitContainer1 = new meldanix.views.custom.controls.DoubleBufferedSplitContainer(this.components);
            this.DoubleBufferedSplitContainer2 = new meldanix.views.custom.controls.DoubleBufferedSplitContainer(this.components);
            this.DoubleBufferedSplitContainer1.Panel2.SuspendLayout();
            this.DoubleBufferedSplitContainer1.SuspendLayout();
            this.DoubleBufferedSplitContainer2.SuspendLayout();
            this.SuspendLayout();
            // 
            // DoubleBufferedSplitContainer1
            // 
            this.DoubleBufferedSplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DoubleBufferedSplitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.DoubleBufferedSplitContainer1.IsSplitterFixed = true;
            this.DoubleBufferedSplitContainer1.Location = new System.Drawing.Point(0, 0);
            this.DoubleBufferedSplitContainer1.Name = "DoubleBufferedSplitContainer1";
            this.DoubleBufferedSplitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // DoubleBufferedSplitContainer1.Panel2
            // 
            this.DoubleBufferedSplitContainer1.Panel2.Controls.Add(this.DoubleBufferedSplitContainer2);
            this.DoubleBufferedSplitContainer1.Size = new System.Drawing.Size(799, 695);
            this.DoubleBufferedSplitContainer1.SplitterDistance = 124;
            this.DoubleBufferedSplitContainer1.SplitterWidth = 1;
            this.DoubleBufferedSplitContainer1.TabIndex = 0;
            this.DoubleBufferedSplitContainer1.TabStop = false;
            // 
            // DoubleBufferedSplitContainer2
            // 
            this.DoubleBufferedSplitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DoubleBufferedSplitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.DoubleBufferedSplitContainer2.IsSplitterFixed = true;
            this.DoubleBufferedSplitContainer2.Location = new System.Drawing.Point(0, 0);
            this.DoubleBufferedSplitContainer2.Name = "DoubleBufferedSplitContainer2";
            this.DoubleBufferedSplitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.DoubleBufferedSplitContainer2.Size = new System.Drawing.Size(799, 570);
            this.DoubleBufferedSplitContainer2.SplitterDistance = 418;
            this.DoubleBufferedSplitContainer2.SplitterWidth = 1;
            this.DoubleBufferedSplitContainer2.TabIndex = 0;
            this.DoubleBufferedSplitContainer2.TabStop = false;
            // 
            // HeaderHomeFooterLayout
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.DoubleBufferedSplitContainer1);
            this.Name = "HeaderHomeFooterLayout";
            this.Size = new System.Drawing.Size(799, 695);
            this.DoubleBufferedSplitContainer1.Panel2.ResumeLayout(false);
            this.DoubleBufferedSplitContainer1.ResumeLayout(false);
            this.DoubleBufferedSplitContainer2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Outer container: header in Panel1, inner container in Panel2.
        /// </summary>
        private meldanix.views.custom.controls.DoubleBufferedSplitContainer DoubleBufferedSplitContainer1;
        /// <summary>
        /// Inner container: page in Panel1, footer in Panel2.
        /// </summary>
        private meldanix.views.custom.controls.DoubleBufferedSplitContainer DoubleBufferedSplitContainer2;


    }
}
