using meldanix.models.properties;
using meldanix.views.custom.controls;
using meldanix.views.custom.utilities;

namespace formsview.views.pages.alerts
{
    partial class VistaMemoryAlertControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DoubleBufferedTableLayoutPanel tableLayoutPanel1;
        private DoubleBufferedTableLayoutPanel tableLayoutPanel2;
        private SmartLabel alertHeader;
        private System.Windows.Forms.PictureBox alertIcon;
        private DoubleBufferedTableLayoutPanel alertLinkLayoutPanel;
        private System.Windows.Forms.PictureBox alertLinkImage;
        private SmartLinkLabel alertLinkLabel;
        private SmartLabel alertMessage;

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
            this.tableLayoutPanel1 = new DoubleBufferedTableLayoutPanel();
            this.tableLayoutPanel2 = new DoubleBufferedTableLayoutPanel();
            this.alertHeader = new SmartLabel();
            this.alertIcon = new System.Windows.Forms.PictureBox();
            this.alertMessage = new SmartLabel();
            this.alertLinkLayoutPanel = new DoubleBufferedTableLayoutPanel();
            this.alertLinkImage = new System.Windows.Forms.PictureBox();
            this.alertLinkLabel = new SmartLinkLabel();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.alertIcon)).BeginInit();
            this.alertLinkLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.alertLinkImage)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.alertMessage, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.alertLinkLayoutPanel, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(425, 125);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.alertHeader, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.alertIcon, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 54F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(419, 54);
            this.tableLayoutPanel2.TabIndex = 2;
            // 
            // alertHeader
            // 
            this.alertHeader.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.alertHeader.AutoSizeVertical = true;
            this.alertHeader.Location = new System.Drawing.Point(57, 20);
            this.alertHeader.Name = "alertHeader";
            this.alertHeader.Size = new System.Drawing.Size(359, 13);
            this.alertHeader.TabIndex = 1;
            this.alertHeader.Text = "alertHeader";
            this.alertHeader.ToolTipText = "";
            // 
            // alertIcon
            // 
            this.alertIcon.Location = new System.Drawing.Point(3, 3);
            this.alertIcon.Name = "alertIcon";
            this.alertIcon.Size = new System.Drawing.Size(48, 48);
            this.alertIcon.TabIndex = 0;
            this.alertIcon.TabStop = false;
            // 
            // alertMessage
            // 
            this.alertMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.alertMessage.AutoSizeVertical = true;
            this.alertMessage.Location = new System.Drawing.Point(3, 63);
            this.alertMessage.Margin = new System.Windows.Forms.Padding(3);
            this.alertMessage.Name = "alertMessage";
            this.alertMessage.Size = new System.Drawing.Size(419, 13);
            this.alertMessage.TabIndex = 1;
            this.alertMessage.Text = "alertMessage";
            this.alertMessage.ToolTipText = "";
            // 
            // alertLinkLayoutPanel
            // 
            this.alertLinkLayoutPanel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.alertLinkLayoutPanel.AutoSize = true;
            this.alertLinkLayoutPanel.ColumnCount = 2;
            this.alertLinkLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.alertLinkLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.alertLinkLayoutPanel.Controls.Add(this.alertLinkImage, 0, 0);
            this.alertLinkLayoutPanel.Controls.Add(this.alertLinkLabel, 1, 0);
            this.alertLinkLayoutPanel.Location = new System.Drawing.Point(154, 83);
            this.alertLinkLayoutPanel.Name = "alertLinkLayoutPanel";
            this.alertLinkLayoutPanel.RowCount = 1;
            this.alertLinkLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.alertLinkLayoutPanel.Size = new System.Drawing.Size(117, 38);
            this.alertLinkLayoutPanel.TabIndex = 3;
            // 
            // alertLinkImage
            // 
            this.alertLinkImage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.alertLinkImage.Location = new System.Drawing.Point(3, 3);
            this.alertLinkImage.Name = "alertLinkImage";
            this.alertLinkImage.Size = new System.Drawing.Size(32, 32);
            this.alertLinkImage.TabIndex = 0;
            this.alertLinkImage.TabStop = false;
            this.alertLinkImage.Click += new System.EventHandler(this.alertLinkLabel_Click);
            // 
            // alertLinkLabel
            // 
            this.alertLinkLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.alertLinkLabel.AutoSize = true;
            this.alertLinkLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.alertLinkLabel.Location = new System.Drawing.Point(41, 12);
            this.alertLinkLabel.Name = "alertLinkLabel";
            this.alertLinkLabel.Size = new System.Drawing.Size(73, 13);
            this.alertLinkLabel.TabIndex = 1;
            this.alertLinkLabel.TabStop = true;
            this.alertLinkLabel.Text = "alertLinkLabel";
            this.alertLinkLabel.ToolTipText = "";
            this.alertLinkLabel.Click += new System.EventHandler(this.alertLinkLabel_Click);
            // 
            // VistaMemoryAlertControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "VistaMemoryAlertControl";
            this.Size = new System.Drawing.Size(425, 125);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.alertIcon)).EndInit();
            this.alertLinkLayoutPanel.ResumeLayout(false);
            this.alertLinkLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.alertLinkImage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

		#endregion
	}
}
