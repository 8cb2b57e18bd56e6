/*
 * Places a header above a page area in a horizontally split container whose top panel is fixed at
 * 100 pixels and cannot be dragged. The header and page setters take out the top or bottom panel's
 * current child and dock the new control to fill it. The getters return that child only when the
 * panel holds exactly one. The link and footer members do nothing, and their visibility always
 * reports hidden. The background image goes straight to the control's own BackgroundImage, which
 * the constructor sets to stretch.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using meldanix.views.layouts;

namespace formsview.views.layouts {
    internal class HASLayout : UserControl, ILayout {
        public HASLayout() {
            InitializeComponent();
            BackgroundImageLayout = ImageLayout.Stretch;
        }

        /// <summary>
        /// Sets and gets the HeaderPanelControl
        /// </summary>
        public UserControl HeaderPanelControl {
            get {
                if (splitter.Panel1.Controls.Count == 1) return (UserControl) splitter.Panel1.Controls[0];

                return null;
            }
            set {
                splitter.Panel1.SuspendLayout();
                // Clear takes out the old control without disposing it, so the caller still owns
                // it.
                splitter.Panel1.Controls.Clear();

                if (value != null) {
                    // No size is copied here; setting Dock to Fill right after adding sizes the
                    // control to the panel.
                    splitter.Panel1.Controls.Add(value);
                    value.Dock = DockStyle.Fill;
                }

                splitter.Panel1.ResumeLayout();
            }
        }

        /// <summary>
        /// Sets and gets PagePanelControl
        /// </summary>
        public UserControl PagePanelControl {
            get {
                if (splitter.Panel2.Controls.Count == 1) return (UserControl) splitter.Panel2.Controls[0];

                return null;
            }
            set {
                splitter.Panel2.SuspendLayout();
                splitter.Panel2.Controls.Clear();

                if (value != null) {
                    splitter.Panel2.Controls.Add(value);
                    value.Dock = DockStyle.Fill;
                }

                splitter.Panel2.ResumeLayout();
            }
        }

        /// <summary>
        /// Sets or gets the LinkPanelControl
        /// </summary>
        public UserControl LinkPanelControl {
            get { return null; }
            set { }
        }

        public UserControl FooterPanelControl {
            get { return null; }
            set { }
        }

        public PanelVisibility FooterVisibility {
            get { return PanelVisibility.HIDDEN; }
            set { }
        }

        public PanelVisibility LinkPanelVisibility {
            get { return PanelVisibility.HIDDEN; }
            set { }
        }

        /// <summary>
        /// Mapped onto Control.BackgroundImage, so the base control paints it on every page with no
        /// page-dependent switch.
        /// </summary>
        Image ILayout.BackgroundImage {
            get { return BackgroundImage; }
            set { BackgroundImage = value; }
        }

        /// <summary>
        /// Clean up any resources being used
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// FixedPanel set to Panel1 keeps the header at 100 pixels when the control resizes, so the
        /// page panel absorbs every size change.
        /// </summary>
        private void InitializeComponent() {
            this.splitter = new meldanix.views.custom.controls.DoubleBufferedSplitContainer();
            this.splitter.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitter
            // 
            this.splitter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitter.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitter.IsSplitterFixed = true;
            this.splitter.Location = new System.Drawing.Point(0, 0);
            this.splitter.Name = "splitter";
            this.splitter.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitter.Size = new System.Drawing.Size(720, 527);
            this.splitter.SplitterDistance = 100;
            this.splitter.TabIndex = 0;
            this.splitter.TabStop = false;
            // 
            // HASLayout
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.splitter);
            this.Name = "HASLayout";
            this.Size = new System.Drawing.Size(720, 527);
            this.splitter.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        private meldanix.views.custom.controls.DoubleBufferedSplitContainer splitter;
    }
}
