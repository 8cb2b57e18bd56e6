namespace formsview.views.headers.systemtools
{
    partial class SystemToolsTelrivoHeader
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
            this.doubleBufferedTableLayoutPanel1 = new meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel(components);
            this.doubleBufferedTableLayoutPanel2 = new meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel(components);
            this.doubleBufferedTableLayoutPanel3 = new meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel(components);
            this.minimizeButton = new meldanix.views.custom.controls.DynamicPictureBox();
            this.closeButton = new meldanix.views.custom.controls.DynamicPictureBox();
            this.iconSliderControl1 = new meldanix.views.custom.controls.iconslider.CyclicIconSliderControl();
            this.customTitle1 = new meldanix.views.custom.controls.systemtools.CustomTitle();
            this.settings = new meldanix.views.custom.controls.SmartButton();
            this.help = new meldanix.views.custom.controls.SmartButton();
            this.doubleBufferedTableLayoutPanel1.SuspendLayout();
            this.doubleBufferedTableLayoutPanel2.SuspendLayout();
            this.doubleBufferedTableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            //
            // doubleBufferedTableLayoutPanel1
            // 
            this.doubleBufferedTableLayoutPanel1.ColumnCount = 3;
            this.doubleBufferedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.doubleBufferedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.doubleBufferedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.doubleBufferedTableLayoutPanel2, 2, 0);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.iconSliderControl1, 1, 1);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.customTitle1, 1, 0);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.settings, 0, 1);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.help, 2, 1);
            this.doubleBufferedTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.doubleBufferedTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.doubleBufferedTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.doubleBufferedTableLayoutPanel1.Name = "doubleBufferedTableLayoutPanel1";
            this.doubleBufferedTableLayoutPanel1.RowCount = 2;
            this.doubleBufferedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.doubleBufferedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.doubleBufferedTableLayoutPanel1.Size = new System.Drawing.Size(726, 120);
            this.doubleBufferedTableLayoutPanel1.TabIndex = 0;
            this.doubleBufferedTableLayoutPanel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SystemToolsHeader_MouseDown);
            this.doubleBufferedTableLayoutPanel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SystemToolsHeader_MouseMove);
            this.doubleBufferedTableLayoutPanel1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SystemToolsHeader_MouseUp);
            // 
            // doubleBufferedTableLayoutPanel2
            // 
            this.doubleBufferedTableLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.doubleBufferedTableLayoutPanel2.ColumnCount = 1;
            this.doubleBufferedTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.doubleBufferedTableLayoutPanel2.Controls.Add(this.doubleBufferedTableLayoutPanel3, 0, 0);
            this.doubleBufferedTableLayoutPanel2.Location = new System.Drawing.Point(580, 0);
            this.doubleBufferedTableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.doubleBufferedTableLayoutPanel2.Name = "doubleBufferedTableLayoutPanel2";
            this.doubleBufferedTableLayoutPanel2.RowCount = 2;
            this.doubleBufferedTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.doubleBufferedTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.doubleBufferedTableLayoutPanel2.Size = new System.Drawing.Size(146, 30);
            this.doubleBufferedTableLayoutPanel2.TabIndex = 0;
            this.doubleBufferedTableLayoutPanel2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SystemToolsHeader_MouseDown);
            this.doubleBufferedTableLayoutPanel2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SystemToolsHeader_MouseMove);
            this.doubleBufferedTableLayoutPanel2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SystemToolsHeader_MouseUp);
            // 
            // doubleBufferedTableLayoutPanel3
            // 
            this.doubleBufferedTableLayoutPanel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.doubleBufferedTableLayoutPanel3.ColumnCount = 3;
            this.doubleBufferedTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.doubleBufferedTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.doubleBufferedTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.doubleBufferedTableLayoutPanel3.Controls.Add(this.minimizeButton, 0, 0);
            this.doubleBufferedTableLayoutPanel3.Controls.Add(this.closeButton, 1, 0);
            this.doubleBufferedTableLayoutPanel3.Location = new System.Drawing.Point(96, 0);
            this.doubleBufferedTableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.doubleBufferedTableLayoutPanel3.Name = "doubleBufferedTableLayoutPanel3";
            this.doubleBufferedTableLayoutPanel3.RowCount = 1;
            this.doubleBufferedTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.doubleBufferedTableLayoutPanel3.Size = new System.Drawing.Size(50, 20);
            this.doubleBufferedTableLayoutPanel3.TabIndex = 0;
            // 
            // minimizeButton
            // 
            this.minimizeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.minimizeButton.AnimationInterval = 25;
            this.minimizeButton.BackColor = System.Drawing.Color.Transparent;
            this.minimizeButton.CurrentStep = 0;
            this.minimizeButton.Image = null;
            this.minimizeButton.Location = new System.Drawing.Point(8, 3);
            this.minimizeButton.Name = "minimizeButton";
            this.minimizeButton.PercentageFinal = 100D;
            this.minimizeButton.PercentageInitial = 80D;
            this.minimizeButton.PictureAlignment = meldanix.views.custom.controls.PictureAlignments.Center;
            this.minimizeButton.Size = new System.Drawing.Size(9, 16);
            this.minimizeButton.TabIndex = 0;
            this.minimizeButton.Text = "dynamicPictureBox1";
            this.minimizeButton.TimeToFinishAnimation = 0.2D;
            this.minimizeButton.ToolTipText = "";
            this.minimizeButton.MouseLeave += new System.EventHandler(this.PictureBox_Leave);
            this.minimizeButton.Click += new System.EventHandler(this.minimizeButton_Click);
            this.minimizeButton.MouseEnter += new System.EventHandler(this.PictureBox_Enter);
            // 
            // closeButton
            // 
            this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.closeButton.AnimationInterval = 25;
            this.closeButton.BackColor = System.Drawing.Color.Transparent;
            this.closeButton.CurrentStep = 0;
            this.closeButton.Image = null;
            this.closeButton.Location = new System.Drawing.Point(25, 3);
            this.closeButton.Name = "closeButton";
            this.closeButton.PercentageFinal = 100D;
            this.closeButton.PercentageInitial = 80D;
            this.closeButton.PictureAlignment = meldanix.views.custom.controls.PictureAlignments.Center;
            this.closeButton.Size = new System.Drawing.Size(9, 16);
            this.closeButton.TabIndex = 2;
            this.closeButton.Text = "dynamicPictureBox3";
            this.closeButton.TimeToFinishAnimation = 0.2D;
            this.closeButton.ToolTipText = "";
            this.closeButton.MouseLeave += new System.EventHandler(this.PictureBox_Leave);
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            this.closeButton.MouseEnter += new System.EventHandler(this.PictureBox_Enter);
            // 
            // iconSliderControl1
            // 
            this.iconSliderControl1.BackColor = System.Drawing.Color.Transparent;
            this.iconSliderControl1.BackDropImage = null;
            this.iconSliderControl1.DisplaySize = 0;
            this.iconSliderControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.iconSliderControl1.Location = new System.Drawing.Point(148, 33);
            this.iconSliderControl1.Name = "iconSliderControl1";
            this.iconSliderControl1.Size = new System.Drawing.Size(429, 84);
            this.iconSliderControl1.TabIndex = 1;
            this.iconSliderControl1.Text = "cyclicIconSliderControl1";
            // 
            // customTitle1
            // 
            this.customTitle1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.customTitle1.Location = new System.Drawing.Point(145, 0);
            this.customTitle1.Margin = new System.Windows.Forms.Padding(0);
            this.customTitle1.Name = "customTitle1";
            this.customTitle1.Size = new System.Drawing.Size(435, 30);
            this.customTitle1.TabIndex = 2;
            this.customTitle1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SystemToolsHeader_MouseDown);
            this.customTitle1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SystemToolsHeader_MouseMove);
            this.customTitle1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SystemToolsHeader_MouseUp);
            // 
            // settings
            // 
            this.settings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.settings.ApplyDialogStyle = true;
            this.settings.BackColor = System.Drawing.Color.Transparent;
            this.settings.FlatAppearance.BorderSize = 0;
            this.settings.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.settings.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.settings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.settings.ForeColor = System.Drawing.SystemColors.ControlText;
            this.settings.Location = new System.Drawing.Point(10, 68);
            this.settings.Margin = new System.Windows.Forms.Padding(10, 10, 10, 20);
            this.settings.Name = "settings";
            this.settings.Size = new System.Drawing.Size(99, 32);
            this.settings.TabIndex = 3;
            this.settings.Text = "smartButton1";
            this.settings.ToolTipText = "";
            this.settings.UseVisualStyleBackColor = false;
            this.settings.Click += new System.EventHandler(this.settings_Click);
            // 
            // help
            // 
            this.help.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.help.ApplyDialogStyle = true;
            this.help.BackColor = System.Drawing.Color.Transparent;
            this.help.FlatAppearance.BorderSize = 0;
            this.help.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.help.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.help.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.help.ForeColor = System.Drawing.SystemColors.ControlText;
            this.help.Location = new System.Drawing.Point(617, 68);
            this.help.Margin = new System.Windows.Forms.Padding(10, 10, 10, 20);
            this.help.Name = "help";
            this.help.Size = new System.Drawing.Size(99, 32);
            this.help.TabIndex = 4;
            this.help.Text = "smartButton2";
            this.help.ToolTipText = "";
            this.help.UseVisualStyleBackColor = false;
            this.help.Click += new System.EventHandler(this.help_Click);
            // 
            // SystemToolsTelrivoHeader
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.doubleBufferedTableLayoutPanel1);
            this.ForeColor = System.Drawing.Color.Black;
            this.Name = "SystemToolsHeader";
            this.Size = new System.Drawing.Size(726, 120);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SystemToolsHeader_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SystemToolsHeader_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SystemToolsHeader_MouseUp);
            this.doubleBufferedTableLayoutPanel1.ResumeLayout(false);
            this.doubleBufferedTableLayoutPanel2.ResumeLayout(false);
            this.doubleBufferedTableLayoutPanel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel doubleBufferedTableLayoutPanel1;
        private meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel doubleBufferedTableLayoutPanel2;
        private meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel doubleBufferedTableLayoutPanel3;
        private meldanix.views.custom.controls.DynamicPictureBox minimizeButton;
        private meldanix.views.custom.controls.DynamicPictureBox closeButton;
        private meldanix.views.custom.controls.iconslider.CyclicIconSliderControl iconSliderControl1;
        private meldanix.views.custom.controls.systemtools.CustomTitle customTitle1;
        private meldanix.views.custom.controls.SmartButton settings;
        private meldanix.views.custom.controls.SmartButton help;
    }
}
