using meldanix.views.custom.controls;
namespace formsview.views.pages.home.systemtools
{
    partial class SystemToolsTelrivoHomePage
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
            this.panelTelrivoMain = new meldanix.views.custom.controls.CurvedContainerPanel(this.components);
            this.systemSummaryPanel = new meldanix.views.custom.controls.BorderedImagePanel();
            this.SuspendLayout();
            // 
            // panelTelrivoMain
            // 
            this.panelTelrivoMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelTelrivoMain.AutoScroll = true;
            this.panelTelrivoMain.CustomBrush = null;
            this.panelTelrivoMain.GradientBackgroundColorEnd = System.Drawing.Color.White;
            this.panelTelrivoMain.GradientBackgroundColorStart = System.Drawing.Color.Blue;
            this.panelTelrivoMain.Location = new System.Drawing.Point(3, 60);
            this.panelTelrivoMain.Name = "panelTelrivoMain";
            this.panelTelrivoMain.Size = new System.Drawing.Size(874, 465);
            this.panelTelrivoMain.TabIndex = 1;
            this.panelTelrivoMain.ThisThumbScroll = true;
            // 
            // systemSummaryPanel
            // 
            this.systemSummaryPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.systemSummaryPanel.BackColor = System.Drawing.Color.Transparent;
            this.systemSummaryPanel.ImageSet = "foobar";
            this.systemSummaryPanel.Location = new System.Drawing.Point(3, 11);
            this.systemSummaryPanel.Name = "systemSummaryPanel";
            this.systemSummaryPanel.Size = new System.Drawing.Size(874, 35);
            this.systemSummaryPanel.TabIndex = 0;
            // 
            // SystemToolsTelrivoHomePage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panelTelrivoMain);
            this.Controls.Add(this.systemSummaryPanel);
            this.Name = "SystemToolsTelrivoHomePage";
            this.Size = new System.Drawing.Size(880, 531);
            this.ResumeLayout(false);

        }

        #endregion


        private meldanix.views.custom.controls.BorderedImagePanel systemSummaryPanel;
        private meldanix.views.custom.controls.CurvedContainerPanel panelTelrivoMain;
    }
}
