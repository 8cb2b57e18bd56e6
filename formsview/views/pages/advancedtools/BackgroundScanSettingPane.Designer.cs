namespace formsview.views.pages.advancedtools
{
    internal partial class BackgroundScanSettingPane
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

            if (backgroundTask != null)
            {
                backgroundTask.Dispose();
                backgroundTask = null;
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
            this.doubleBufferedTableLayoutPanel1 = new meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel(this
                .components);
            this.nextScanTitle = new meldanix.views.custom.controls.SmartLabel();
            this.nextScanValue = new meldanix.views.custom.controls.SmartLabel();
            this.runatLabel = new meldanix.views.custom.controls.SmartLabel();
            this.runatCombo = new System.Windows.Forms.ComboBox();
            this.runonLabel = new meldanix.views.custom.controls.SmartLabel();
            this.runonCombo = new System.Windows.Forms.ComboBox();
            this.frequencyLabel = new meldanix.views.custom.controls.SmartLabel();
            this.frequencyCombo = new System.Windows.Forms.ComboBox();
            this.enableTaskCbx = new meldanix.views.custom.controls.SmartCheckBox();
            this.messageLabel = new meldanix.views.custom.controls.SmartLabel();
            this.descriptionLabel = new meldanix.views.custom.controls.SmartLabel();
            this.doubleBufferedTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // doubleBufferedTableLayoutPanel1
            // 
            this.doubleBufferedTableLayoutPanel1.AutoSize = true;
            this.doubleBufferedTableLayoutPanel1.ColumnCount = 2;
            this.doubleBufferedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.doubleBufferedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.nextScanTitle, 0, 6);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.nextScanValue, 1, 6);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.runatLabel, 0, 5);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.runatCombo, 1, 5);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.runonLabel, 0, 4);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.runonCombo, 1, 4);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.frequencyLabel, 0, 3);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.frequencyCombo, 1, 3);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.enableTaskCbx, 0, 0);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.messageLabel, 0, 2);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.descriptionLabel, 0, 1);
            this.doubleBufferedTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.doubleBufferedTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.doubleBufferedTableLayoutPanel1.Name = "doubleBufferedTableLayoutPanel1";
            this.doubleBufferedTableLayoutPanel1.RowCount = 7;
            this.doubleBufferedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.doubleBufferedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.doubleBufferedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.doubleBufferedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.doubleBufferedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.doubleBufferedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.doubleBufferedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.doubleBufferedTableLayoutPanel1.Size = new System.Drawing.Size(398, 178);
            this.doubleBufferedTableLayoutPanel1.TabIndex = 0;
            // 
            // nextScanTitle
            // 
            this.nextScanTitle.HighContrastAccessible = true;
            this.nextScanTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.nextScanTitle.ApplyDialogStyle = true;
            this.nextScanTitle.AutoSize = true;
            this.nextScanTitle.Location = new System.Drawing.Point(19, 165);
            this.nextScanTitle.Margin = new System.Windows.Forms.Padding(19, 15, 3, 0);
            this.nextScanTitle.Name = "nextScanTitle";
            this.nextScanTitle.Size = new System.Drawing.Size(72, 13);
            this.nextScanTitle.TabIndex = 4;
            this.nextScanTitle.Text = "nextScanTitle";
            // 
            // nextScanValue
            // 
            this.nextScanValue.HighContrastAccessible = true;
            this.nextScanValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.nextScanValue.ApplyDialogStyle = true;
            this.nextScanValue.AutoSize = true;
            this.nextScanValue.Location = new System.Drawing.Point(102, 165);
            this.nextScanValue.Margin = new System.Windows.Forms.Padding(3, 15, 3, 0);
            this.nextScanValue.Name = "nextScanValue";
            this.nextScanValue.Size = new System.Drawing.Size(79, 13);
            this.nextScanValue.TabIndex = 5;
            this.nextScanValue.Text = "nextScanValue";
            // 
            // runatLabel
            // 
            this.runatLabel.HighContrastAccessible = true;
            this.runatLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.runatLabel.ApplyDialogStyle = true;
            this.runatLabel.AutoSize = true;
            this.runatLabel.Location = new System.Drawing.Point(16, 130);
            this.runatLabel.Margin = new System.Windows.Forms.Padding(16, 0, 3, 0);
            this.runatLabel.Name = "runatLabel";
            this.runatLabel.Size = new System.Drawing.Size(57, 13);
            this.runatLabel.TabIndex = 3;
            this.runatLabel.Text = "runatLabel";
            // 
            // runatCombo
            // 
            this.runatCombo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.runatCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.runatCombo.FormattingEnabled = true;
            this.runatCombo.Location = new System.Drawing.Point(102, 126);
            this.runatCombo.Name = "runatCombo";
            this.runatCombo.Size = new System.Drawing.Size(146, 21);
            this.runatCombo.TabIndex = 8;
            // 
            // runonLabel
            // 
            this.runonLabel.HighContrastAccessible = true;
            this.runonLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.runonLabel.ApplyDialogStyle = true;
            this.runonLabel.AutoSize = true;
            this.runonLabel.Location = new System.Drawing.Point(16, 103);
            this.runonLabel.Margin = new System.Windows.Forms.Padding(16, 0, 3, 0);
            this.runonLabel.Name = "runonLabel";
            this.runonLabel.Size = new System.Drawing.Size(60, 13);
            this.runonLabel.TabIndex = 2;
            this.runonLabel.Text = "runonLabel";
            // 
            // runonCombo
            // 
            this.runonCombo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.runonCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.runonCombo.FormattingEnabled = true;
            this.runonCombo.Location = new System.Drawing.Point(102, 99);
            this.runonCombo.Name = "runonCombo";
            this.runonCombo.Size = new System.Drawing.Size(146, 21);
            this.runonCombo.TabIndex = 7;
            // 
            // frequencyLabel
            // 
            this.frequencyLabel.HighContrastAccessible = true;
            this.frequencyLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.frequencyLabel.ApplyDialogStyle = true;
            this.frequencyLabel.AutoSize = true;
            this.frequencyLabel.Location = new System.Drawing.Point(16, 76);
            this.frequencyLabel.Margin = new System.Windows.Forms.Padding(16, 0, 3, 0);
            this.frequencyLabel.Name = "frequencyLabel";
            this.frequencyLabel.Size = new System.Drawing.Size(80, 13);
            this.frequencyLabel.TabIndex = 1;
            this.frequencyLabel.Text = "frequencyLabel";
            // 
            // frequencyCombo
            // 
            this.frequencyCombo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.frequencyCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.frequencyCombo.FormattingEnabled = true;
            this.frequencyCombo.Location = new System.Drawing.Point(102, 72);
            this.frequencyCombo.Name = "frequencyCombo";
            this.frequencyCombo.Size = new System.Drawing.Size(146, 21);
            this.frequencyCombo.TabIndex = 6;
            // 
            // enableTaskCbx
            // 
            this.enableTaskCbx.AutoSize = true;
            this.doubleBufferedTableLayoutPanel1.SetColumnSpan(this.enableTaskCbx, 2);
            this.enableTaskCbx.Location = new System.Drawing.Point(3, 3);
            this.enableTaskCbx.Name = "enableTaskCbx";
            this.enableTaskCbx.Oversized = false;
            this.enableTaskCbx.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.enableTaskCbx.Size = new System.Drawing.Size(110, 17);
            this.enableTaskCbx.TabIndex = 0;
            this.enableTaskCbx.Text = "enableTaskCbx";
            this.enableTaskCbx.UseVisualStyleBackColor = true;
            // 
            // messageLabel
            // 
            this.messageLabel.HighContrastAccessible = true;
            this.messageLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.messageLabel.ApplyDialogStyle = true;
            this.messageLabel.AutoSizeVertical = true;
            this.doubleBufferedTableLayoutPanel1.SetColumnSpan(this.messageLabel, 2);
            this.messageLabel.Location = new System.Drawing.Point(16, 46);
            this.messageLabel.Margin = new System.Windows.Forms.Padding(16, 0, 3, 10);
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.Size = new System.Drawing.Size(379, 13);
            this.messageLabel.TabIndex = 9;
            this.messageLabel.Text = "messageLabel";
            this.messageLabel.Visible = false;
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.HighContrastAccessible = true;
            this.descriptionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.descriptionLabel.ApplyDialogStyle = true;
            this.descriptionLabel.AutoSizeVertical = true;
            this.doubleBufferedTableLayoutPanel1.SetColumnSpan(this.descriptionLabel, 2);
            this.descriptionLabel.Location = new System.Drawing.Point(16, 23);
            this.descriptionLabel.Margin = new System.Windows.Forms.Padding(16, 0, 3, 25);
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.Size = new System.Drawing.Size(379, 13);
            this.descriptionLabel.TabIndex = 9;
            this.descriptionLabel.Text = "descriptionLabel";
            // 
            // BackgroundScanSettingPane
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.Controls.Add(this.doubleBufferedTableLayoutPanel1);
            this.Name = "BackgroundScanSettingPane";
            this.Size = new System.Drawing.Size(398, 178);
            this.doubleBufferedTableLayoutPanel1.ResumeLayout(false);
            this.doubleBufferedTableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel doubleBufferedTableLayoutPanel1;
        private meldanix.views.custom.controls.SmartCheckBox enableTaskCbx;
        private meldanix.views.custom.controls.SmartLabel frequencyLabel;
        private meldanix.views.custom.controls.SmartLabel runonLabel;
        private meldanix.views.custom.controls.SmartLabel runatLabel;
        private meldanix.views.custom.controls.SmartLabel nextScanTitle;
        private meldanix.views.custom.controls.SmartLabel nextScanValue;
        private System.Windows.Forms.ComboBox frequencyCombo;
        private System.Windows.Forms.ComboBox runonCombo;
        private System.Windows.Forms.ComboBox runatCombo;
        private meldanix.views.custom.controls.SmartLabel messageLabel;
        private meldanix.views.custom.controls.SmartLabel descriptionLabel;

    }
}
