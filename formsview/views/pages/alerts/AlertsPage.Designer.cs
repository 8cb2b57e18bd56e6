namespace formsview.views.pages.alerts
{
    partial class AlertsPage
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mainTableLayoutPanel = new meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel(this.components);
            this.headerLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.alertsPicture = new System.Windows.Forms.PictureBox();
            this.pageTitleLabel = new meldanix.views.custom.controls.SmartLabel();
            this.separatorLine1 = new meldanix.views.custom.controls.SeparatorLine();
            this.scrollingPanel = new meldanix.views.custom.controls.DoubleBufferedPanel(this.components);
            this.alertsTableLayoutPanel = new meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel(this.components);
            this.mainTableLayoutPanel.SuspendLayout();
            this.headerLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.alertsPicture)).BeginInit();
            this.scrollingPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainTableLayoutPanel
            // 
            this.mainTableLayoutPanel.ColumnCount = 1;
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayoutPanel.Controls.Add(this.headerLayoutPanel, 0, 0);
            this.mainTableLayoutPanel.Controls.Add(this.separatorLine1, 0, 1);
            this.mainTableLayoutPanel.Controls.Add(this.scrollingPanel, 0, 2);
            this.mainTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            this.mainTableLayoutPanel.RowCount = 3;
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainTableLayoutPanel.Size = new System.Drawing.Size(447, 392);
            this.mainTableLayoutPanel.TabIndex = 1;
            // 
            // headerLayoutPanel
            // 
            this.headerLayoutPanel.AutoSize = true;
            this.headerLayoutPanel.Controls.Add(this.alertsPicture);
            this.headerLayoutPanel.Controls.Add(this.pageTitleLabel);
            this.headerLayoutPanel.Location = new System.Drawing.Point(3, 3);
            this.headerLayoutPanel.Name = "headerLayoutPanel";
            this.headerLayoutPanel.Size = new System.Drawing.Size(123, 54);
            this.headerLayoutPanel.TabIndex = 2;
            // 
            // alertsPicture
            // 
            this.alertsPicture.Location = new System.Drawing.Point(3, 3);
            this.alertsPicture.Name = "alertsPicture";
            this.alertsPicture.Size = new System.Drawing.Size(48, 48);
            this.alertsPicture.TabIndex = 2;
            this.alertsPicture.TabStop = false;
            // 
            // pageTitleLabel
            // 
            this.pageTitleLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pageTitleLabel.AutoSize = true;
            this.pageTitleLabel.Location = new System.Drawing.Point(57, 15);
            this.pageTitleLabel.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.pageTitleLabel.Name = "pageTitleLabel";
            this.pageTitleLabel.Size = new System.Drawing.Size(63, 24);
            this.pageTitleLabel.TabIndex = 1;
            this.pageTitleLabel.Text = "Alerts";
            this.pageTitleLabel.ToolTipText = "";
            // 
            // separatorLine1
            // 
            this.separatorLine1.AutoSize = true;
            this.separatorLine1.BackColor = System.Drawing.Color.Transparent;
            this.separatorLine1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.separatorLine1.ForeColor = System.Drawing.Color.Transparent;
            this.separatorLine1.Location = new System.Drawing.Point(0, 60);
            this.separatorLine1.Margin = new System.Windows.Forms.Padding(0);
            this.separatorLine1.MinimumSize = new System.Drawing.Size(0, 3);
            this.separatorLine1.Name = "separatorLine1";
            this.separatorLine1.Size = new System.Drawing.Size(447, 3);
            this.separatorLine1.TabIndex = 2;
            // 
            // scrollingPanel
            // 
            this.scrollingPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.scrollingPanel.AutoScroll = true;
            this.scrollingPanel.Controls.Add(this.alertsTableLayoutPanel);
            this.scrollingPanel.Location = new System.Drawing.Point(3, 66);
            this.scrollingPanel.Name = "scrollingPanel";
            this.scrollingPanel.Size = new System.Drawing.Size(441, 323);
            this.scrollingPanel.TabIndex = 3;
            // 
            // alertsTableLayoutPanel
            // 
            this.alertsTableLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.alertsTableLayoutPanel.AutoSize = true;
            this.alertsTableLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.alertsTableLayoutPanel.ColumnCount = 1;
            this.alertsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.alertsTableLayoutPanel.Location = new System.Drawing.Point(3, 3);
            this.alertsTableLayoutPanel.Name = "alertsTableLayoutPanel";
            this.alertsTableLayoutPanel.RowCount = 1;
            this.alertsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.alertsTableLayoutPanel.Size = new System.Drawing.Size(435, 0);
            this.alertsTableLayoutPanel.TabIndex = 0;
            // 
            // AlertsPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.mainTableLayoutPanel);
            this.Name = "AlertsPage";
            this.Size = new System.Drawing.Size(447, 392);
            this.mainTableLayoutPanel.ResumeLayout(false);
            this.mainTableLayoutPanel.PerformLayout();
            this.headerLayoutPanel.ResumeLayout(false);
            this.headerLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.alertsPicture)).EndInit();
            this.scrollingPanel.ResumeLayout(false);
            this.scrollingPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel alertsTableLayoutPanel;
        private meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel mainTableLayoutPanel;
        private meldanix.views.custom.controls.SmartLabel pageTitleLabel;
        private meldanix.views.custom.controls.SeparatorLine separatorLine1;
        private System.Windows.Forms.FlowLayoutPanel headerLayoutPanel;
        private System.Windows.Forms.PictureBox alertsPicture;
        private meldanix.views.custom.controls.DoubleBufferedPanel scrollingPanel;
    }
}
