using System;
using System.Windows.Forms;
using meldanix.views.page;
using System.ComponentModel;
using meldanix.views.custom.controls;

namespace formsview.views.pages.device
{
	partial class DeviceControl
	{
        /// <summary>
		/// Required designer variable.
		/// </summary>
		private IContainer components;

        private SmartLabel deviceName;
        private SmartLinkLabel runTestLink;
		private SmartLabel deviceType;
        private SmartLinkLabel deviceInformationLink;
        private DoubleBufferedTableLayoutPanel tableLayoutPanel2;
		private DynamicPictureBox categoryImage;
	    private SmartLinkLabel troubleshootLink;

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
            this.tableLayoutPanel2 = new meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel(this.components);
            this.deviceType = new meldanix.views.custom.controls.SmartLabel();
            this.runTestLink = new meldanix.views.custom.controls.SmartLinkLabel();
            this.deviceInformationLink = new meldanix.views.custom.controls.SmartLinkLabel();
            this.deviceName = new meldanix.views.custom.controls.SmartLabel();
            this.categoryImage = new meldanix.views.custom.controls.DynamicPictureBox();
            this.troubleshootLink = new meldanix.views.custom.controls.SmartLinkLabel();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.deviceType, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.runTestLink, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.deviceInformationLink, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.deviceName, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.categoryImage, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.troubleshootLink, 0, 5);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 6;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(131, 142);
            this.tableLayoutPanel2.TabIndex = 4;
            // 
            // deviceType
            // 
            this.deviceType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.deviceType.ApplyDialogStyle = true;
            this.deviceType.AutoSizeVertical = true;
            this.deviceType.Location = new System.Drawing.Point(3, 96);
            this.deviceType.Name = "deviceType";
            this.deviceType.Size = new System.Drawing.Size(125, 13);
            this.deviceType.TabIndex = 1;
            this.deviceType.Text = "deviceType";
            // 
            // runTestLink
            // 
            this.runTestLink.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.runTestLink.ApplyDialogStyle = true;
            this.runTestLink.AutoSizeVertical = true;
            this.runTestLink.DisabledLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(149)))), ((int)(((byte)(144)))));
            this.runTestLink.ForeColor = System.Drawing.SystemColors.ControlText;
            this.runTestLink.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.runTestLink.Location = new System.Drawing.Point(3, 70);
            this.runTestLink.Name = "runTestLink";
            this.runTestLink.Size = new System.Drawing.Size(125, 13);
            this.runTestLink.TabIndex = 3;
            this.runTestLink.TabStop = true;
            this.runTestLink.Text = "Run test";
            this.runTestLink.MouseLeave += new System.EventHandler(this.DeviceControl_MouseLeave);
            this.runTestLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.runTestLink_LinkClicked);
            this.runTestLink.MouseEnter += new System.EventHandler(this.DeviceControl_MouseEnter);
            // 
            // deviceInformationLink
            // 
            this.deviceInformationLink.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.deviceInformationLink.ApplyDialogStyle = true;
            this.deviceInformationLink.AutoSizeVertical = true;
            this.deviceInformationLink.DisabledLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(149)))), ((int)(((byte)(144)))));
            this.deviceInformationLink.ForeColor = System.Drawing.SystemColors.ControlText;
            this.deviceInformationLink.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.deviceInformationLink.Location = new System.Drawing.Point(3, 83);
            this.deviceInformationLink.Name = "deviceInformationLink";
            this.deviceInformationLink.Size = new System.Drawing.Size(125, 13);
            this.deviceInformationLink.TabIndex = 4;
            this.deviceInformationLink.TabStop = true;
            this.deviceInformationLink.Text = "Device Information";
            this.deviceInformationLink.MouseLeave += new System.EventHandler(this.DeviceControl_MouseLeave);
            this.deviceInformationLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.deviceInformationLink_LinkClicked);
            this.deviceInformationLink.MouseEnter += new System.EventHandler(this.DeviceControl_MouseEnter);
            // 
            // deviceName
            // 
            this.deviceName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.deviceName.ApplyDialogStyle = true;
            this.deviceName.AutoSizeVertical = true;
            this.deviceName.Location = new System.Drawing.Point(3, 109);
            this.deviceName.Name = "deviceName";
            this.deviceName.Size = new System.Drawing.Size(125, 13);
            this.deviceName.TabIndex = 2;
            this.deviceName.Text = "deviceName";
            // 
            // categoryImage
            // 
            this.categoryImage.AnimationInterval = 25;
            this.categoryImage.BackColor = System.Drawing.Color.Transparent;
            this.categoryImage.CurrentStep = 0;
            this.categoryImage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.categoryImage.Image = null;
            this.categoryImage.Location = new System.Drawing.Point(3, 3);
            this.categoryImage.Name = "categoryImage";
            this.categoryImage.PercentageFinal = 100;
            this.categoryImage.PercentageInitial = 80;
            this.categoryImage.PictureAlignment = ((meldanix.views.custom.controls.PictureAlignments)(((meldanix.views.custom.controls.PictureAlignments.Bottom | meldanix.views.custom.controls.PictureAlignments.Left) 
            | meldanix.views.custom.controls.PictureAlignments.Right)));
            this.categoryImage.Size = new System.Drawing.Size(64, 64);
            this.categoryImage.TabIndex = 5;
            this.categoryImage.Text = "dynamicPictureBox1";
            this.categoryImage.TimeToFinishAnimation = 0.2;
            this.categoryImage.ToolTipText = "";
            this.categoryImage.MouseLeave += new System.EventHandler(this.DeviceControl_MouseLeave);
            this.categoryImage.Click += new System.EventHandler(this.categoryImage_Click);
            this.categoryImage.MouseEnter += new System.EventHandler(this.DeviceControl_MouseEnter);
            // 
            // troubleshootLink
            // 
            this.troubleshootLink.ApplyDialogStyle = true;
            this.troubleshootLink.AutoSize = true;
            this.troubleshootLink.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.troubleshootLink.Location = new System.Drawing.Point(3, 122);
            this.troubleshootLink.Name = "troubleshootLink";
            this.troubleshootLink.Size = new System.Drawing.Size(69, 13);
            this.troubleshootLink.TabIndex = 6;
            this.troubleshootLink.TabStop = true;
            this.troubleshootLink.Text = "Troubleshoot";
            this.troubleshootLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.troubleshootLink_LinkClicked);
            // 
            // DeviceControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.Controls.Add(this.tableLayoutPanel2);
            this.Name = "DeviceControl";
            this.Size = new System.Drawing.Size(131, 142);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		

		#endregion

		#region IDevicePageControl Members

		string IDevicePageControl.Name
		{
			get { return this.Name; }
		}

		#endregion
	}
}
