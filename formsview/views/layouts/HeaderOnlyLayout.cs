/*
 * A WinForms user control that fills the ILayout contract with two stacked slots in a one-column
 * table: a header row on top and a page row below it. Callers host one UserControl in each slot
 * through HeaderPanelControl and PagePanelControl. The link and footer slots accept values but
 * ignore them and always report null and Hide. The background image passes straight through to the
 * control's own BackgroundImage, which the constructor sets to stretch.
 */
using System.Windows.Forms;
using System.Drawing;
using meldanix.views.custom.controls;
using meldanix.views.layouts;

namespace formsview.views.layouts
{
    internal class HeaderOnlyLayout : System.Windows.Forms.UserControl, ILayout
    {
        #region ILayout Members
        public HeaderOnlyLayout()
        {
            InitializeComponent();
            this.BackgroundImageLayout = ImageLayout.Stretch;
        }

        public UserControl HeaderPanelControl
        {
            get
            {
                // The hosted control is returned only when the panel has exactly one child; any
                // other count gives null, and a lone child that is not a UserControl makes the
                // cast throw.
                if (headerPanel.Controls.Count == 1)
                {
                    return (UserControl)this.headerPanel.Controls[0];
                }
                return null;
            }
            set
            {
                // Clear removes the previous control without disposing it, so its owner must
                // dispose it. A null value leaves the panel empty. Suspend and Resume batch the
                // removal and the add into one layout pass.
                this.headerPanel.SuspendLayout();
                this.headerPanel.Controls.Clear();
                if (value != null)
                {
                    this.headerPanel.Controls.Add(value);
                    value.Dock = DockStyle.Fill;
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
                    this.pagePanel.Controls.Add(value);
                    value.Dock = DockStyle.Fill;
                }
                this.pagePanel.ResumeLayout();
            }
        }

        /// <summary>
        /// The setter discards the value and the getter returns null, so this layout never shows a
        /// link control.
        /// </summary>
        public UserControl LinkPanelControl
        {
            get
            {
                return null;
            }
            set
            {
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

        /// <summary>
        /// Both visibility properties always report Hide, and assigning them has no effect.
        /// </summary>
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
                return PanelVisibility.Hide;
            }
            set
            {
            }
        }

        /// <summary>
        /// This explicit implementation maps onto the inherited BackgroundImage, so the base
        /// control paints the image stretched over the whole layout.
        /// </summary>
        Image ILayout.BackgroundImage
        {
            get
            {
                return this.BackgroundImage;
            }
            set
            {
                this.BackgroundImage = value;
            }
        }

        #endregion

        #region Component Designer generated code

        private System.ComponentModel.IContainer components;
        private DoubleBufferedTableLayoutPanel doubleBufferedTableLayoutPanel1;
        private DoubleBufferedPanel headerPanel;
        private DoubleBufferedPanel pagePanel;

        protected override void Dispose(bool disposing)
        {
            // The container is disposed only when disposing is true, that is, on an explicit
            // Dispose call rather than from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.doubleBufferedTableLayoutPanel1 = new DoubleBufferedTableLayoutPanel(this.components);
            this.headerPanel = new DoubleBufferedPanel(this.components);
            this.pagePanel = new DoubleBufferedPanel(this.components);
            this.doubleBufferedTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // doubleBufferedTableLayoutPanel1
            // 
            this.doubleBufferedTableLayoutPanel1.ColumnCount = 1;
            this.doubleBufferedTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.headerPanel, 0, 0);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.pagePanel, 0, 1);
            this.doubleBufferedTableLayoutPanel1.Dock = DockStyle.Fill;
            this.doubleBufferedTableLayoutPanel1.Location = new Point(0, 0);
            this.doubleBufferedTableLayoutPanel1.Name = "doubleBufferedTableLayoutPanel1";
            this.doubleBufferedTableLayoutPanel1.RowCount = 2;
            this.doubleBufferedTableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.doubleBufferedTableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.doubleBufferedTableLayoutPanel1.Size = new Size(563, 455);
            this.doubleBufferedTableLayoutPanel1.TabIndex = 0;
            // 
            // headerPanel
            // 
            this.headerPanel.AutoSize = true;
            this.headerPanel.Dock = DockStyle.Fill;
            this.headerPanel.Location = new Point(3, 3);
            this.headerPanel.Name = "headerPanel";
            this.headerPanel.Size = new Size(557, 1);
            this.headerPanel.TabIndex = 0;
            this.headerPanel.ThisThumbScroll = true;
            // 
            // pagePanel
            // 
            this.pagePanel.AutoSize = true;
            this.pagePanel.Dock = DockStyle.Fill;
            this.pagePanel.Location = new Point(3, 9);
            this.pagePanel.Name = "pagePanel";
            this.pagePanel.Size = new Size(557, 443);
            this.pagePanel.TabIndex = 0;
            this.pagePanel.ThisThumbScroll = true;
            // 
            // HeaderOnlyLayout
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.doubleBufferedTableLayoutPanel1);
            this.Name = "HeaderOnlyLayout";
            this.Size = new Size(563, 455);
            this.doubleBufferedTableLayoutPanel1.ResumeLayout(false);
            this.doubleBufferedTableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
