using meldanix.models.properties;
using meldanix.views.custom.controls;

namespace formsview.views.pages.home.veldarex
{
    partial class VeldarexHomePage
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.scrollingPanel = new meldanix.views.custom.controls.DoubleBufferedPanel(this.components);
            this.contentPanel = new meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel(this.components);
            this.scrollingPanel.SuspendLayout();
            this.contentPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollingPanel
            // 
            this.scrollingPanel.AutoScroll = true;
            this.scrollingPanel.Controls.Add(this.contentPanel);
            this.scrollingPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scrollingPanel.Location = new System.Drawing.Point(0, 0);
            this.scrollingPanel.Name = "scrollingPanel";
            this.scrollingPanel.Padding = new System.Windows.Forms.Padding(0, 20, 120, 0);
            this.scrollingPanel.Size = new System.Drawing.Size(498, 416);
            this.scrollingPanel.TabIndex = 1;
            this.scrollingPanel.ThisThumbScroll = false;
            // 
            // contentPanel
            // 
            this.contentPanel.ColumnCount = 1;
            this.contentPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.contentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contentPanel.Location = new System.Drawing.Point(20, 20);
            this.contentPanel.Name = "contentPanel";
            this.contentPanel.RowCount = 1;
            this.contentPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.contentPanel.Size = new System.Drawing.Size(458, 376);
            this.contentPanel.TabIndex = 1;
            // 
            // VeldarexHomePage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.scrollingPanel);
            this.Name = "VeldarexHomePage";
            this.Size = new System.Drawing.Size(498, 416);
            this.scrollingPanel.ResumeLayout(false);
            this.contentPanel.ResumeLayout(false);
            this.contentPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DoubleBufferedPanel scrollingPanel;
        private DoubleBufferedTableLayoutPanel contentPanel;
    }
}
