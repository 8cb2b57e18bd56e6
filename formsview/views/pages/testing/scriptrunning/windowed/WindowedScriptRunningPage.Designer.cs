namespace formsview.views.pages.testing.scriptrunning.windowed
{
    partial class WindowedScriptRunningPage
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
			this.doubleBufferedTableLayoutPanel1 = new meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel(this.components);
			this.cancelButton = new meldanix.views.custom.controls.SmartButton();
			this.progressLabel = new meldanix.views.custom.controls.SmartLabel();
			this.progressBar = new meldanix.views.custom.controls.SmartProgressBar();
			this.elapsedTitleLabel = new meldanix.views.custom.controls.SmartLabel();
			this.elapsedTimeLabel = new meldanix.views.custom.controls.SmartLabel();
			this.scriptIcon = new meldanix.views.custom.controls.DynamicPictureBox();
			this.scriptNameLabel = new meldanix.views.custom.controls.SmartLabel();
			this.doubleBufferedTableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// doubleBufferedTableLayoutPanel1
			// 
			this.doubleBufferedTableLayoutPanel1.ColumnCount = 2;
			this.doubleBufferedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.doubleBufferedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.doubleBufferedTableLayoutPanel1.Controls.Add(this.cancelButton, 1, 3);
			this.doubleBufferedTableLayoutPanel1.Controls.Add(this.progressLabel, 0, 2);
			this.doubleBufferedTableLayoutPanel1.Controls.Add(this.progressBar, 1, 2);
			this.doubleBufferedTableLayoutPanel1.Controls.Add(this.elapsedTitleLabel, 0, 1);
			this.doubleBufferedTableLayoutPanel1.Controls.Add(this.elapsedTimeLabel, 1, 1);
			this.doubleBufferedTableLayoutPanel1.Controls.Add(this.scriptIcon, 0, 0);
			this.doubleBufferedTableLayoutPanel1.Controls.Add(this.scriptNameLabel, 1, 0);
			this.doubleBufferedTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.doubleBufferedTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.doubleBufferedTableLayoutPanel1.Name = "doubleBufferedTableLayoutPanel1";
			this.doubleBufferedTableLayoutPanel1.RowCount = 4;
			this.doubleBufferedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.doubleBufferedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.doubleBufferedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.doubleBufferedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.doubleBufferedTableLayoutPanel1.Size = new System.Drawing.Size(219, 159);
			this.doubleBufferedTableLayoutPanel1.TabIndex = 3;
			// 
			// cancelButton
			// 
			this.cancelButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.cancelButton.ApplyDialogStyle = true;
			this.cancelButton.AutoSize = true;
			this.cancelButton.Location = new System.Drawing.Point(116, 120);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Padding = new System.Windows.Forms.Padding(10, 3, 10, 3);
			this.cancelButton.Size = new System.Drawing.Size(100, 29);
			this.cancelButton.TabIndex = 0;
			this.cancelButton.Text = "cancelButton";
			this.cancelButton.ToolTipText = "";
			this.cancelButton.UseVisualStyleBackColor = true;
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// progressLabel
			// 
			this.progressLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.progressLabel.ApplyDialogStyle = true;
			this.progressLabel.AutoSize = true;
			this.progressLabel.Location = new System.Drawing.Point(3, 82);
			this.progressLabel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
			this.progressLabel.Name = "progressLabel";
			this.progressLabel.Size = new System.Drawing.Size(73, 13);
			this.progressLabel.TabIndex = 2;
			this.progressLabel.Text = "progressLabel";
			// 
			// progressBar
			// 
			this.progressBar.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.progressBar.Location = new System.Drawing.Point(99, 76);
			this.progressBar.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(117, 25);
			this.progressBar.TabIndex = 3;
			// 
			// elapsedTitleLabel
			// 
			this.elapsedTitleLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.elapsedTitleLabel.ApplyDialogStyle = true;
			this.elapsedTitleLabel.AutoSize = true;
			this.elapsedTitleLabel.Location = new System.Drawing.Point(3, 50);
			this.elapsedTitleLabel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
			this.elapsedTitleLabel.Name = "elapsedTitleLabel";
			this.elapsedTitleLabel.Size = new System.Drawing.Size(90, 13);
			this.elapsedTitleLabel.TabIndex = 1;
			this.elapsedTitleLabel.Text = "elapsedTitleLabel";
			// 
			// elapsedTimeLabel
			// 
			this.elapsedTimeLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.elapsedTimeLabel.ApplyDialogStyle = true;
			this.elapsedTimeLabel.AutoSize = true;
			this.elapsedTimeLabel.Location = new System.Drawing.Point(99, 50);
			this.elapsedTimeLabel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
			this.elapsedTimeLabel.Name = "elapsedTimeLabel";
			this.elapsedTimeLabel.Size = new System.Drawing.Size(93, 13);
			this.elapsedTimeLabel.TabIndex = 4;
			this.elapsedTimeLabel.Text = "elapsedTimeLabel";
			// 
			// scriptIcon
			// 
			this.scriptIcon.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.scriptIcon.AnimationInterval = 25;
			this.scriptIcon.BackColor = System.Drawing.Color.Transparent;
			this.scriptIcon.CurrentStep = 0;
			this.scriptIcon.Image = null;
			this.scriptIcon.Location = new System.Drawing.Point(29, 3);
			this.scriptIcon.Name = "scriptIcon";
			this.scriptIcon.PercentageFinal = 100D;
			this.scriptIcon.PercentageInitial = 80D;
			this.scriptIcon.PictureAlignment = meldanix.views.custom.controls.PictureAlignments.Center;
			this.scriptIcon.Size = new System.Drawing.Size(64, 41);
			this.scriptIcon.TabIndex = 5;
			this.scriptIcon.Text = "dynamicPictureBox1";
			this.scriptIcon.TimeToFinishAnimation = 0.2;
			this.scriptIcon.ToolTipText = "";
			// 
			// scriptNameLabel
			// 
			this.scriptNameLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.scriptNameLabel.ApplyDialogStyle = true;
			this.scriptNameLabel.AutoSize = true;
			this.scriptNameLabel.Location = new System.Drawing.Point(99, 17);
			this.scriptNameLabel.Name = "scriptNameLabel";
			this.scriptNameLabel.Size = new System.Drawing.Size(86, 13);
			this.scriptNameLabel.TabIndex = 6;
			this.scriptNameLabel.Text = "scriptNameLabel";
			// 
			// WindowedScriptRunningPage
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.AutoSize = true;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.doubleBufferedTableLayoutPanel1);
			this.Name = "WindowedScriptRunningPage";
			this.Size = new System.Drawing.Size(219, 159);
			this.doubleBufferedTableLayoutPanel1.ResumeLayout(false);
			this.doubleBufferedTableLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);
		}

        #endregion

		#region Variables

				private static meldanix.helpers.externalinterfaces.MeldanixLog LOG =
			meldanix.helpers.externalinterfaces.MeldanixLog.GetLogger(
				typeof(WindowedScriptRunningPage));

		private meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel doubleBufferedTableLayoutPanel1;
        private meldanix.views.custom.controls.SmartButton cancelButton;
        private meldanix.views.custom.controls.SmartLabel progressLabel;
        private meldanix.views.custom.controls.SmartProgressBar progressBar;
        private meldanix.views.custom.controls.SmartLabel elapsedTitleLabel;
        private meldanix.views.custom.controls.SmartLabel elapsedTimeLabel;
		private meldanix.views.custom.controls.DynamicPictureBox scriptIcon;
		private meldanix.views.custom.controls.SmartLabel scriptNameLabel;
		#endregion

	}
}
