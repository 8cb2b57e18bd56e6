using meldanix.views.custom.controls;
using System;

namespace formsview.views.pages.testing.scriptconfirmation.veldarex {
	partial class ScriptEditorConfirmationPage {
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private DoubleBufferedTableLayoutPanel layoutPanel;
		private DynamicPictureBox titleIcon;
		private SmartLabel titleLabel;
		private SmartButton runButton;
		private DoubleBufferedPanel panel1;
		private DoubleBufferedTableLayoutPanel contentPanel;

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.layoutPanel = new meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel(this.components);
			this.titleIcon = new meldanix.views.custom.controls.DynamicPictureBox();
			this.titleLabel = new meldanix.views.custom.controls.SmartLabel();
			this.runButton = new meldanix.views.custom.controls.SmartButton();
			this.panel1 = new meldanix.views.custom.controls.DoubleBufferedPanel(this.components);
			this.contentPanel = new meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel(this.components);
			this.layoutPanel.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// layoutPanel
			// 
			this.layoutPanel.ColumnCount = 3;
			this.layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.layoutPanel.Controls.Add(this.titleIcon, 0, 0);
			this.layoutPanel.Controls.Add(this.titleLabel, 1, 0);
			this.layoutPanel.Controls.Add(this.runButton, 2, 0);
			this.layoutPanel.Controls.Add(this.panel1, 0, 1);
			this.layoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutPanel.Location = new System.Drawing.Point(0, 0);
			this.layoutPanel.Name = "layoutPanel";
			this.layoutPanel.RowCount = 2;
			this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.layoutPanel.Size = new System.Drawing.Size(411, 133);
			this.layoutPanel.TabIndex = 0;
			// 
			// titleIcon
			// 
			this.titleIcon.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
			this.titleIcon.AnimationInterval = 25;
			this.titleIcon.BackColor = System.Drawing.Color.Transparent;
			this.titleIcon.CurrentStep = 0;
			this.titleIcon.Image = null;
			this.titleIcon.Location = new System.Drawing.Point(3, 3);
			this.titleIcon.Name = "titleIcon";
			this.titleIcon.PercentageFinal = 100D;
			this.titleIcon.PercentageInitial = 100D;
			this.titleIcon.PictureAlignment = meldanix.views.custom.controls.PictureAlignments.RightUp;
			this.titleIcon.Size = new System.Drawing.Size(48, 48);
			this.titleIcon.TabIndex = 0;
			this.titleIcon.TabStop = false;
			this.titleIcon.TimeToFinishAnimation = 0.2D;
			this.titleIcon.ToolTipText = "";
			// 
			// titleLabel
			// 
			this.titleLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
			this.titleLabel.ApplyDialogStyle = true;
			this.titleLabel.AutoSize = true;
			this.titleLabel.Location = new System.Drawing.Point(57, 20);
			this.titleLabel.Name = "titleLabel";
			this.titleLabel.Size = new System.Drawing.Size(49, 13);
			this.titleLabel.TabIndex = 1;
			this.titleLabel.Text = "titleLabel";
			this.titleLabel.UseMnemonic = false;
			// 
			// runButton
			// 
			this.runButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
			this.runButton.ApplyDialogStyle = true;
			this.runButton.Location = new System.Drawing.Point(333, 15);
			this.runButton.Name = "runButton";
			this.runButton.Size = new System.Drawing.Size(75, 23);
			this.runButton.TabIndex = 2;
			this.runButton.Text = "runButton";
			this.runButton.ToolTipText = "";
			this.runButton.UseVisualStyleBackColor = true;
			this.runButton.Click += new System.EventHandler(this.runButton_Click);
			// 
			// panel1
			// 
			this.panel1.AutoScroll = true;
			this.layoutPanel.SetColumnSpan(this.panel1, 3);
			this.panel1.Controls.Add(this.contentPanel);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(3, 57);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(405, 73);
			this.panel1.TabIndex = 3;
			this.panel1.ThisThumbScroll = true;
			// 
			// contentPanel
			// 
			this.contentPanel.AutoSize = true;
			this.contentPanel.ColumnCount = 1;
			this.contentPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.contentPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.contentPanel.Location = new System.Drawing.Point(0, 0);
			this.contentPanel.Name = "contentPanel";
			this.contentPanel.RowCount = 1;
			this.contentPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.contentPanel.Size = new System.Drawing.Size(405, 0);
			this.contentPanel.TabIndex = 0;
			// 
			// ScriptEditorConfirmationPage
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.layoutPanel);
			this.Name = "ScriptEditorConfirmationPage";
			this.Size = new System.Drawing.Size(411, 133);
			this.layoutPanel.ResumeLayout(false);
			this.layoutPanel.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
