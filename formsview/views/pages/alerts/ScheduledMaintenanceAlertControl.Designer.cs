namespace formsview.views.pages.alerts
{
	partial class ScheduledMaintenanceAlertControl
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
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.bodyLayoutPanel = new meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel();
            this.linkLayoutPanel = new meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel();
            this.linkImage = new System.Windows.Forms.PictureBox();
            this.linkLabel = new meldanix.views.custom.controls.SmartLinkLabel();
            this.headerLayoutPanel = new meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel();
            this.headerPicture = new System.Windows.Forms.PictureBox();
            this.headerLabel = new meldanix.views.custom.controls.SmartLabel();
            this.bodyLayoutPanel.SuspendLayout();
            this.linkLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.linkImage)).BeginInit();
            this.headerLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.headerPicture)).BeginInit();
            this.SuspendLayout();
            // 
            // bodyLayoutPanel
            // 
            this.bodyLayoutPanel.AutoSize = true;
            this.bodyLayoutPanel.ColumnCount = 1;
            this.bodyLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.bodyLayoutPanel.Controls.Add(this.linkLayoutPanel, 0, 1);
            this.bodyLayoutPanel.Controls.Add(this.headerLayoutPanel, 0, 0);
            this.bodyLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bodyLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.bodyLayoutPanel.Name = "bodyLayoutPanel";
            this.bodyLayoutPanel.RowCount = 2;
            this.bodyLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.bodyLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.bodyLayoutPanel.Size = new System.Drawing.Size(425, 125);
            this.bodyLayoutPanel.TabIndex = 0;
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
            this.linkLayoutPanel.Location = new System.Drawing.Point(166, 73);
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
            this.linkImage.Click += new System.EventHandler(this.launchTaskScheduler_Click);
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
            this.linkLabel.ToolTipText = "";
            this.linkLabel.Click += new System.EventHandler(this.launchTaskScheduler_Click);
            // 
            // headerLayoutPanel
            // 
            this.headerLayoutPanel.AutoSize = true;
            this.headerLayoutPanel.ColumnCount = 2;
            this.headerLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.headerLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.headerLayoutPanel.Controls.Add(this.headerPicture, 0, 0);
            this.headerLayoutPanel.Controls.Add(this.headerLabel, 1, 0);
            this.headerLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.headerLayoutPanel.Location = new System.Drawing.Point(3, 3);
            this.headerLayoutPanel.Name = "headerLayoutPanel";
            this.headerLayoutPanel.RowCount = 1;
            this.headerLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.headerLayoutPanel.Size = new System.Drawing.Size(419, 54);
            this.headerLayoutPanel.TabIndex = 0;
            // 
            // headerPicture
            // 
            this.headerPicture.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.headerPicture.Location = new System.Drawing.Point(3, 3);
            this.headerPicture.Name = "headerPicture";
            this.headerPicture.Size = new System.Drawing.Size(48, 48);
            this.headerPicture.TabIndex = 0;
            this.headerPicture.TabStop = false;
            // 
            // headerLabel
            // 
            this.headerLabel.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.headerLabel.AutoSizeVertical = true;
            this.headerLabel.Location = new System.Drawing.Point(57, 20);
            this.headerLabel.Name = "headerLabel";
            this.headerLabel.Size = new System.Drawing.Size(359, 13);
            this.headerLabel.TabIndex = 1;
            this.headerLabel.Text = "headerLabel";
            this.headerLabel.ToolTipText = "";
            // 
            // ScheduledMaintenanceAlertControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.Controls.Add(this.bodyLayoutPanel);
            this.Name = "ScheduledMaintenanceAlertControl";
            this.Size = new System.Drawing.Size(425, 125);
            this.bodyLayoutPanel.ResumeLayout(false);
            this.bodyLayoutPanel.PerformLayout();
            this.linkLayoutPanel.ResumeLayout(false);
            this.linkLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.linkImage)).EndInit();
            this.headerLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.headerPicture)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
		}

		#endregion

		private meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel bodyLayoutPanel;
		private meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel headerLayoutPanel;
		private System.Windows.Forms.PictureBox headerPicture;
		private meldanix.views.custom.controls.SmartLabel headerLabel;
		private meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel linkLayoutPanel;
		private System.Windows.Forms.PictureBox linkImage;
		private meldanix.views.custom.controls.SmartLinkLabel linkLabel;
	}
}
