namespace formsview.views.pages.alerts
{
    partial class BootableCDAlertControl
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
            this.mainTableLayout = new meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel(this.components);
            this.linkLayoutPanel = new meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel(this.components);
            this.linkImage = new System.Windows.Forms.PictureBox();
            this.linkLabel = new meldanix.views.custom.controls.SmartLinkLabel();
            this.tableLayoutPanel1 = new meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel(this.components);
            this.headerPicture = new System.Windows.Forms.PictureBox();
            this.messageLabel = new meldanix.views.custom.controls.SmartLabel();
            this.mainTableLayout.SuspendLayout();
            this.linkLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.linkImage)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.headerPicture)).BeginInit();
            this.SuspendLayout();
            // 
            // mainTableLayout
            // 
            this.mainTableLayout.AutoSize = true;
            this.mainTableLayout.ColumnCount = 1;
            this.mainTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayout.Controls.Add(this.linkLayoutPanel, 0, 2);
            this.mainTableLayout.Controls.Add(this.tableLayoutPanel1, 0, 0);
            this.mainTableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTableLayout.Location = new System.Drawing.Point(0, 0);
            this.mainTableLayout.Name = "mainTableLayout";
            this.mainTableLayout.RowCount = 3;
            this.mainTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mainTableLayout.Size = new System.Drawing.Size(425, 127);
            this.mainTableLayout.TabIndex = 0;
            // 
            // linkLayoutPanel
            // 
            this.linkLayoutPanel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.linkLayoutPanel.AutoSize = true;
            this.linkLayoutPanel.ColumnCount = 2;
            this.linkLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.linkLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.linkLayoutPanel.Controls.Add(this.linkImage, 0, 0);
            this.linkLayoutPanel.Controls.Add(this.linkLabel, 1, 0);
            this.linkLayoutPanel.Location = new System.Drawing.Point(166, 74);
            this.linkLayoutPanel.Name = "linkLayoutPanel";
            this.linkLayoutPanel.RowCount = 1;
            this.linkLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.linkLayoutPanel.Size = new System.Drawing.Size(93, 38);
            this.linkLayoutPanel.TabIndex = 4;
            // 
            // linkImage
            // 
            this.linkImage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.linkImage.Location = new System.Drawing.Point(3, 3);
            this.linkImage.Name = "linkImage";
            this.linkImage.Size = new System.Drawing.Size(32, 32);
            this.linkImage.TabIndex = 0;
            this.linkImage.TabStop = false;
            this.linkImage.Click += new System.EventHandler(this.createBootableCDLink_Click);
            // 
            // linkLabel
            // 
            this.linkLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.linkLabel.AutoSize = true;
            this.linkLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabel.Location = new System.Drawing.Point(41, 12);
            this.linkLabel.Name = "linkLabel";
            this.linkLabel.Size = new System.Drawing.Size(49, 13);
            this.linkLabel.TabIndex = 1;
            this.linkLabel.TabStop = true;
            this.linkLabel.Text = "linkLabel";
            this.linkLabel.TitleStyle = false;
            this.linkLabel.ToolTipText = "";
            this.linkLabel.Click += new System.EventHandler(this.createBootableCDLink_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.headerPicture, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.messageLabel, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(419, 54);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // headerPicture
            // 
            this.headerPicture.Location = new System.Drawing.Point(3, 3);
            this.headerPicture.Name = "headerPicture";
            this.headerPicture.Size = new System.Drawing.Size(48, 48);
            this.headerPicture.TabIndex = 0;
            this.headerPicture.TabStop = false;
            // 
            // messageLabel
            // 
            this.messageLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.messageLabel.AutoSizeVertical = true;
            this.messageLabel.Location = new System.Drawing.Point(57, 20);
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.Size = new System.Drawing.Size(359, 13);
            this.messageLabel.TabIndex = 1;
            this.messageLabel.Text = "messageLabel";
            this.messageLabel.TitleStyle = false;
            this.messageLabel.ToolTipText = "";
            // 
            // BootableCDAlertControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.Controls.Add(this.mainTableLayout);
            this.Name = "BootableCDAlertControl";
            this.Size = new System.Drawing.Size(425, 127);
            this.mainTableLayout.ResumeLayout(false);
            this.mainTableLayout.PerformLayout();
            this.linkLayoutPanel.ResumeLayout(false);
            this.linkLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.linkImage)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.headerPicture)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel mainTableLayout;
        private meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.PictureBox headerPicture;
        private meldanix.views.custom.controls.SmartLabel messageLabel;
        private meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel linkLayoutPanel;
        private System.Windows.Forms.PictureBox linkImage;
        private meldanix.views.custom.controls.SmartLinkLabel linkLabel;
    }
}
