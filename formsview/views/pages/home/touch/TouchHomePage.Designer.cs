namespace formsview.views.pages.home.touch
{
    partial class TouchHomePage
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
            this.sysinfoFloatingPanel = new meldanix.views.custom.controls.DoubleBufferedPanel(this.components);
            this.smartGroupBox2 = new meldanix.views.custom.controls.SmartGroupBox();
            this.doubleBufferedTableLayoutPanel3 = new meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel(this.components);
            this.floatingProductTitleLabel = new meldanix.views.custom.controls.SmartLabel();
            this.floatingSerialTitleLabel = new meldanix.views.custom.controls.SmartLabel();
            this.floatingOsTitleLabel = new meldanix.views.custom.controls.SmartLabel();
            this.floatingProcessorTitleLabel = new meldanix.views.custom.controls.SmartLabel();
            this.floatingHarddriveTitleLabel = new meldanix.views.custom.controls.SmartLabel();
            this.floatingMemoryTitleLabel = new meldanix.views.custom.controls.SmartLabel();
            this.fProductValueLabel = new meldanix.views.custom.controls.SmartLabel();
            this.fSerialValueLabel = new meldanix.views.custom.controls.SmartLabel();
            this.fOsValueLabel = new meldanix.views.custom.controls.SmartLabel();
            this.fProcessorValueLabel = new meldanix.views.custom.controls.SmartLabel();
            this.fHarddriveValueLabel = new meldanix.views.custom.controls.SmartLabel();
            this.fMemoryValueLabel = new meldanix.views.custom.controls.SmartLabel();
            this.floatingProfilerLinkLabel = new meldanix.views.custom.controls.SmartLinkLabel();
            this.doubleBufferedPanel1 = new meldanix.views.custom.controls.DoubleBufferedPanel(this.components);
            this.doubleBufferedTableLayoutPanel2 = new meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel(this.components);
            this.dragTipLabel = new meldanix.views.custom.controls.SmartLabel();
            this.iconSliderControl1 = new meldanix.views.custom.controls.iconslider.StaticIconSliderControl();
            this.SmartGroupBox1 = new meldanix.views.custom.controls.SmartGroupBox();
            this.doubleBufferedTableLayoutPanel1 = new meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel(this.components);
            this.productTitleLabel = new meldanix.views.custom.controls.SmartLabel();
            this.serialTitleLabel = new meldanix.views.custom.controls.SmartLabel();
            this.osTitleLabel = new meldanix.views.custom.controls.SmartLabel();
            this.processorTitleLabel = new meldanix.views.custom.controls.SmartLabel();
            this.harddriveTitleLabel = new meldanix.views.custom.controls.SmartLabel();
            this.memoryTitleLabel = new meldanix.views.custom.controls.SmartLabel();
            this.productValueLabel = new meldanix.views.custom.controls.SmartLabel();
            this.serialValueLabel = new meldanix.views.custom.controls.SmartLabel();
            this.osValueLabel = new meldanix.views.custom.controls.SmartLabel();
            this.processorValueLabel = new meldanix.views.custom.controls.SmartLabel();
            this.harddriveValueLabel = new meldanix.views.custom.controls.SmartLabel();
            this.memoryValueLabel = new meldanix.views.custom.controls.SmartLabel();
            this.sysInfo = new meldanix.views.custom.controls.SmartLabel();
            this.profilerLinkLabel = new meldanix.views.custom.controls.SmartLinkLabel();
            this.sysInfoLinkLabel = new meldanix.views.custom.controls.SmartLinkLabel();
            this.sysinfoFloatingPanel.SuspendLayout();
            this.smartGroupBox2.SuspendLayout();
            this.doubleBufferedTableLayoutPanel3.SuspendLayout();
            this.doubleBufferedPanel1.SuspendLayout();
            this.doubleBufferedTableLayoutPanel2.SuspendLayout();
            this.SmartGroupBox1.SuspendLayout();
            this.doubleBufferedTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // sysinfoFloatingPanel
            // 
            this.sysinfoFloatingPanel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.sysinfoFloatingPanel.AutoSize = true;
            this.sysinfoFloatingPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.sysinfoFloatingPanel.BackColor = System.Drawing.Color.Transparent;
            this.sysinfoFloatingPanel.Controls.Add(this.smartGroupBox2);
            this.sysinfoFloatingPanel.Location = new System.Drawing.Point(3, 30);
            this.sysinfoFloatingPanel.Name = "sysinfoFloatingPanel";
            this.sysinfoFloatingPanel.Size = new System.Drawing.Size(260, 68);
            this.sysinfoFloatingPanel.TabIndex = 7;
            this.sysinfoFloatingPanel.ThisThumbScroll = true;
            this.sysinfoFloatingPanel.Visible = false;
            // 
            // smartGroupBox2
            // 
            this.smartGroupBox2.AutoSize = true;
            this.smartGroupBox2.BackColor = System.Drawing.Color.Transparent;
            this.smartGroupBox2.Controls.Add(this.doubleBufferedTableLayoutPanel3);
            this.smartGroupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.smartGroupBox2.Location = new System.Drawing.Point(0, 0);
            this.smartGroupBox2.Margin = new System.Windows.Forms.Padding(0);
            this.smartGroupBox2.Name = "smartGroupBox2";
            this.smartGroupBox2.Size = new System.Drawing.Size(260, 68);
            this.smartGroupBox2.TabIndex = 4;
            this.smartGroupBox2.TabStop = false;
            // 
            // doubleBufferedTableLayoutPanel3
            // 
            this.doubleBufferedTableLayoutPanel3.AutoSize = true;
            this.doubleBufferedTableLayoutPanel3.ColumnCount = 6;
            this.doubleBufferedTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.doubleBufferedTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.doubleBufferedTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.doubleBufferedTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.doubleBufferedTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.doubleBufferedTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.doubleBufferedTableLayoutPanel3.Controls.Add(this.floatingProductTitleLabel, 0, 2);
            this.doubleBufferedTableLayoutPanel3.Controls.Add(this.floatingOsTitleLabel, 2, 1);
            this.doubleBufferedTableLayoutPanel3.Controls.Add(this.floatingProcessorTitleLabel, 2, 2);
            this.doubleBufferedTableLayoutPanel3.Controls.Add(this.floatingHarddriveTitleLabel, 4, 1);
            this.doubleBufferedTableLayoutPanel3.Controls.Add(this.floatingMemoryTitleLabel, 4, 2);
            this.doubleBufferedTableLayoutPanel3.Controls.Add(this.fProductValueLabel, 1, 2);
            this.doubleBufferedTableLayoutPanel3.Controls.Add(this.fSerialValueLabel, 1, 1);
            this.doubleBufferedTableLayoutPanel3.Controls.Add(this.fOsValueLabel, 3, 1);
            this.doubleBufferedTableLayoutPanel3.Controls.Add(this.fProcessorValueLabel, 3, 2);
            this.doubleBufferedTableLayoutPanel3.Controls.Add(this.fHarddriveValueLabel, 5, 1);
            this.doubleBufferedTableLayoutPanel3.Controls.Add(this.fMemoryValueLabel, 5, 2);
            this.doubleBufferedTableLayoutPanel3.Controls.Add(this.floatingProfilerLinkLabel, 2, 0);
            this.doubleBufferedTableLayoutPanel3.Controls.Add(this.floatingSerialTitleLabel, 0, 1);
            this.doubleBufferedTableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.doubleBufferedTableLayoutPanel3.Location = new System.Drawing.Point(3, 16);
            this.doubleBufferedTableLayoutPanel3.Name = "doubleBufferedTableLayoutPanel3";
            this.doubleBufferedTableLayoutPanel3.RowCount = 4;
            this.doubleBufferedTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.doubleBufferedTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.doubleBufferedTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.doubleBufferedTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.doubleBufferedTableLayoutPanel3.Size = new System.Drawing.Size(254, 49);
            this.doubleBufferedTableLayoutPanel3.TabIndex = 2;
            // 
            // floatingProductTitleLabel
            // 
            this.floatingProductTitleLabel.Antialiased = true;
            this.floatingProductTitleLabel.ApplyDialogStyle = true;
            this.floatingProductTitleLabel.AutoSize = true;
            this.floatingProductTitleLabel.HighContrastAccessible = false;
            this.floatingProductTitleLabel.Location = new System.Drawing.Point(3, 31);
            this.floatingProductTitleLabel.Margin = new System.Windows.Forms.Padding(3, 0, 3, 5);
            this.floatingProductTitleLabel.Name = "floatingProductTitleLabel";
            this.floatingProductTitleLabel.Size = new System.Drawing.Size(63, 13);
            this.floatingProductTitleLabel.SmartColor = System.Drawing.Color.Empty;
            this.floatingProductTitleLabel.TabIndex = 1;
            this.floatingProductTitleLabel.Text = "productTitle";
            this.floatingProductTitleLabel.UseMnemonic = false;
            // 
            // floatingSerialTitleLabel
            // 
            this.floatingSerialTitleLabel.Antialiased = true;
            this.floatingSerialTitleLabel.ApplyDialogStyle = true;
            this.floatingSerialTitleLabel.AutoSize = true;
            this.floatingSerialTitleLabel.HighContrastAccessible = false;
            this.floatingSerialTitleLabel.Location = new System.Drawing.Point(3, 13);
            this.floatingSerialTitleLabel.Margin = new System.Windows.Forms.Padding(3, 0, 3, 5);
            this.floatingSerialTitleLabel.Name = "floatingSerialTitleLabel";
            this.floatingSerialTitleLabel.Size = new System.Drawing.Size(51, 13);
            this.floatingSerialTitleLabel.SmartColor = System.Drawing.Color.Empty;
            this.floatingSerialTitleLabel.TabIndex = 2;
            this.floatingSerialTitleLabel.Text = "serialTitle";
            this.floatingSerialTitleLabel.UseMnemonic = false;
            // 
            // floatingOsTitleLabel
            // 
            this.floatingOsTitleLabel.Antialiased = true;
            this.floatingOsTitleLabel.ApplyDialogStyle = true;
            this.floatingOsTitleLabel.AutoSize = true;
            this.floatingOsTitleLabel.HighContrastAccessible = false;
            this.floatingOsTitleLabel.Location = new System.Drawing.Point(78, 13);
            this.floatingOsTitleLabel.Name = "floatingOsTitleLabel";
            this.floatingOsTitleLabel.Size = new System.Drawing.Size(38, 13);
            this.floatingOsTitleLabel.SmartColor = System.Drawing.Color.Empty;
            this.floatingOsTitleLabel.TabIndex = 3;
            this.floatingOsTitleLabel.Text = "osTitle";
            this.floatingOsTitleLabel.UseMnemonic = false;
            // 
            // floatingProcessorTitleLabel
            // 
            this.floatingProcessorTitleLabel.Antialiased = true;
            this.floatingProcessorTitleLabel.ApplyDialogStyle = true;
            this.floatingProcessorTitleLabel.AutoSize = true;
            this.floatingProcessorTitleLabel.HighContrastAccessible = false;
            this.floatingProcessorTitleLabel.Location = new System.Drawing.Point(78, 31);
            this.floatingProcessorTitleLabel.Name = "floatingProcessorTitleLabel";
            this.floatingProcessorTitleLabel.Size = new System.Drawing.Size(73, 13);
            this.floatingProcessorTitleLabel.SmartColor = System.Drawing.Color.Empty;
            this.floatingProcessorTitleLabel.TabIndex = 4;
            this.floatingProcessorTitleLabel.Text = "processorTitle";
            this.floatingProcessorTitleLabel.UseMnemonic = false;
            // 
            // floatingHarddriveTitleLabel
            // 
            this.floatingHarddriveTitleLabel.Antialiased = true;
            this.floatingHarddriveTitleLabel.ApplyDialogStyle = true;
            this.floatingHarddriveTitleLabel.AutoSize = true;
            this.floatingHarddriveTitleLabel.HighContrastAccessible = false;
            this.floatingHarddriveTitleLabel.Location = new System.Drawing.Point(174, 13);
            this.floatingHarddriveTitleLabel.Name = "floatingHarddriveTitleLabel";
            this.floatingHarddriveTitleLabel.Size = new System.Drawing.Size(71, 13);
            this.floatingHarddriveTitleLabel.SmartColor = System.Drawing.Color.Empty;
            this.floatingHarddriveTitleLabel.TabIndex = 5;
            this.floatingHarddriveTitleLabel.Text = "harddriveTitle";
            this.floatingHarddriveTitleLabel.UseMnemonic = false;
            // 
            // floatingMemoryTitleLabel
            // 
            this.floatingMemoryTitleLabel.Antialiased = true;
            this.floatingMemoryTitleLabel.ApplyDialogStyle = true;
            this.floatingMemoryTitleLabel.AutoSize = true;
            this.floatingMemoryTitleLabel.HighContrastAccessible = false;
            this.floatingMemoryTitleLabel.Location = new System.Drawing.Point(174, 31);
            this.floatingMemoryTitleLabel.Name = "floatingMemoryTitleLabel";
            this.floatingMemoryTitleLabel.Size = new System.Drawing.Size(63, 13);
            this.floatingMemoryTitleLabel.SmartColor = System.Drawing.Color.Empty;
            this.floatingMemoryTitleLabel.TabIndex = 6;
            this.floatingMemoryTitleLabel.Text = "memoryTitle";
            this.floatingMemoryTitleLabel.UseMnemonic = false;
            // 
            // fProductValueLabel
            // 
            this.fProductValueLabel.Antialiased = true;
            this.fProductValueLabel.ApplyDialogStyle = true;
            this.fProductValueLabel.AutoSize = true;
            this.fProductValueLabel.HighContrastAccessible = false;
            this.fProductValueLabel.Location = new System.Drawing.Point(72, 31);
            this.fProductValueLabel.Name = "fProductValueLabel";
            this.fProductValueLabel.Size = new System.Drawing.Size(0, 13);
            this.fProductValueLabel.SmartColor = System.Drawing.Color.Empty;
            this.fProductValueLabel.TabIndex = 8;
            this.fProductValueLabel.UseMnemonic = false;
            // 
            // fSerialValueLabel
            // 
            this.fSerialValueLabel.Antialiased = true;
            this.fSerialValueLabel.ApplyDialogStyle = true;
            this.fSerialValueLabel.AutoSize = true;
            this.fSerialValueLabel.HighContrastAccessible = false;
            this.fSerialValueLabel.Location = new System.Drawing.Point(72, 13);
            this.fSerialValueLabel.Name = "fSerialValueLabel";
            this.fSerialValueLabel.Size = new System.Drawing.Size(0, 13);
            this.fSerialValueLabel.SmartColor = System.Drawing.Color.Empty;
            this.fSerialValueLabel.TabIndex = 9;
            this.fSerialValueLabel.UseMnemonic = false;
            // 
            // fOsValueLabel
            // 
            this.fOsValueLabel.Antialiased = true;
            this.fOsValueLabel.ApplyDialogStyle = true;
            this.fOsValueLabel.AutoSize = true;
            this.fOsValueLabel.HighContrastAccessible = false;
            this.fOsValueLabel.Location = new System.Drawing.Point(168, 13);
            this.fOsValueLabel.Name = "fOsValueLabel";
            this.fOsValueLabel.Size = new System.Drawing.Size(0, 13);
            this.fOsValueLabel.SmartColor = System.Drawing.Color.Empty;
            this.fOsValueLabel.TabIndex = 10;
            this.fOsValueLabel.UseMnemonic = false;
            // 
            // fProcessorValueLabel
            // 
            this.fProcessorValueLabel.Antialiased = true;
            this.fProcessorValueLabel.ApplyDialogStyle = true;
            this.fProcessorValueLabel.AutoSize = true;
            this.fProcessorValueLabel.HighContrastAccessible = false;
            this.fProcessorValueLabel.Location = new System.Drawing.Point(168, 31);
            this.fProcessorValueLabel.Name = "fProcessorValueLabel";
            this.fProcessorValueLabel.Size = new System.Drawing.Size(0, 13);
            this.fProcessorValueLabel.SmartColor = System.Drawing.Color.Empty;
            this.fProcessorValueLabel.TabIndex = 11;
            this.fProcessorValueLabel.UseMnemonic = false;
            // 
            // fHarddriveValueLabel
            // 
            this.fHarddriveValueLabel.Antialiased = true;
            this.fHarddriveValueLabel.ApplyDialogStyle = true;
            this.fHarddriveValueLabel.AutoSize = true;
            this.fHarddriveValueLabel.HighContrastAccessible = false;
            this.fHarddriveValueLabel.Location = new System.Drawing.Point(251, 13);
            this.fHarddriveValueLabel.Name = "fHarddriveValueLabel";
            this.fHarddriveValueLabel.Size = new System.Drawing.Size(0, 13);
            this.fHarddriveValueLabel.SmartColor = System.Drawing.Color.Empty;
            this.fHarddriveValueLabel.TabIndex = 12;
            this.fHarddriveValueLabel.UseMnemonic = false;
            // 
            // fMemoryValueLabel
            // 
            this.fMemoryValueLabel.Antialiased = true;
            this.fMemoryValueLabel.ApplyDialogStyle = true;
            this.fMemoryValueLabel.AutoSize = true;
            this.fMemoryValueLabel.HighContrastAccessible = false;
            this.fMemoryValueLabel.Location = new System.Drawing.Point(251, 31);
            this.fMemoryValueLabel.Name = "fMemoryValueLabel";
            this.fMemoryValueLabel.Size = new System.Drawing.Size(0, 13);
            this.fMemoryValueLabel.SmartColor = System.Drawing.Color.Empty;
            this.fMemoryValueLabel.TabIndex = 13;
            this.fMemoryValueLabel.UseMnemonic = false;
            // 
            // floatingProfilerLinkLabel
            // 
            this.floatingProfilerLinkLabel.Action = null;
            this.floatingProfilerLinkLabel.ApplyDialogStyle = true;
            this.floatingProfilerLinkLabel.AutoSize = true;
            this.floatingProfilerLinkLabel.HighContrastAccessible = false;
            this.floatingProfilerLinkLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.floatingProfilerLinkLabel.Location = new System.Drawing.Point(78, 0);
            this.floatingProfilerLinkLabel.Name = "floatingProfilerLinkLabel";
            this.floatingProfilerLinkLabel.Size = new System.Drawing.Size(84, 13);
            this.floatingProfilerLinkLabel.SmartColor = System.Drawing.Color.Empty;
            this.floatingProfilerLinkLabel.TabIndex = 15;
            this.floatingProfilerLinkLabel.TabStop = true;
            this.floatingProfilerLinkLabel.Text = "smartLinkLabel1";
            this.floatingProfilerLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.profilerLinkLabel_LinkClicked);
            // 
            // doubleBufferedPanel1
            // 
            this.doubleBufferedPanel1.Controls.Add(this.doubleBufferedTableLayoutPanel2);
            this.doubleBufferedPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.doubleBufferedPanel1.Location = new System.Drawing.Point(0, 0);
            this.doubleBufferedPanel1.Name = "doubleBufferedPanel1";
            this.doubleBufferedPanel1.Size = new System.Drawing.Size(647, 457);
            this.doubleBufferedPanel1.TabIndex = 6;
            this.doubleBufferedPanel1.ThisThumbScroll = true;
            // 
            // doubleBufferedTableLayoutPanel2
            // 
            this.doubleBufferedTableLayoutPanel2.ColumnCount = 1;
            this.doubleBufferedTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.doubleBufferedTableLayoutPanel2.Controls.Add(this.dragTipLabel, 0, 3);
            this.doubleBufferedTableLayoutPanel2.Controls.Add(this.iconSliderControl1, 0, 2);
            this.doubleBufferedTableLayoutPanel2.Controls.Add(this.sysInfoLinkLabel, 0, 0);
            this.doubleBufferedTableLayoutPanel2.Controls.Add(this.SmartGroupBox1, 0, 1);
            this.doubleBufferedTableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.doubleBufferedTableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.doubleBufferedTableLayoutPanel2.Name = "doubleBufferedTableLayoutPanel2";
            this.doubleBufferedTableLayoutPanel2.RowCount = 4;
            this.doubleBufferedTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.doubleBufferedTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.doubleBufferedTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.doubleBufferedTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.doubleBufferedTableLayoutPanel2.Size = new System.Drawing.Size(647, 457);
            this.doubleBufferedTableLayoutPanel2.TabIndex = 5;
            // 
            // dragTipLabel
            // 
            this.dragTipLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dragTipLabel.ApplyDialogStyle = true;
            this.dragTipLabel.HighContrastAccessible = false;
            this.dragTipLabel.Location = new System.Drawing.Point(3, 440);
            this.dragTipLabel.Name = "dragTipLabel";
            this.dragTipLabel.Size = new System.Drawing.Size(641, 17);
            this.dragTipLabel.SmartColor = System.Drawing.Color.Empty;
            this.dragTipLabel.TabIndex = 4;
            this.dragTipLabel.Text = "dragTipLabel";
            this.dragTipLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.dragTipLabel.UseMnemonic = false;
            // 
            // iconSliderControl1
            // 
            this.iconSliderControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.iconSliderControl1.BackColor = System.Drawing.Color.Transparent;
            this.iconSliderControl1.BackDropImage = null;
            this.iconSliderControl1.HorizontalSpacing = 80;
            this.iconSliderControl1.LeftArrowImage = null;
            this.iconSliderControl1.Location = new System.Drawing.Point(3, 187);
            this.iconSliderControl1.Name = "iconSliderControl1";
            this.iconSliderControl1.RightArrowImage = null;
            this.iconSliderControl1.Size = new System.Drawing.Size(641, 250);
            this.iconSliderControl1.TabIndex = 0;
            this.iconSliderControl1.Text = "iconSliderControl1";
            // 
            // SmartGroupBox1
            // 
            this.SmartGroupBox1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.SmartGroupBox1.AutoSize = true;
            this.SmartGroupBox1.Controls.Add(this.doubleBufferedTableLayoutPanel1);
            this.SmartGroupBox1.Location = new System.Drawing.Point(160, 63);
            this.SmartGroupBox1.Name = "SmartGroupBox1";
            this.SmartGroupBox1.Size = new System.Drawing.Size(327, 78);
            this.SmartGroupBox1.TabIndex = 3;
            this.SmartGroupBox1.TabStop = false;
            // 
            // doubleBufferedTableLayoutPanel1
            // 
            this.doubleBufferedTableLayoutPanel1.AutoSize = true;
            this.doubleBufferedTableLayoutPanel1.ColumnCount = 6;
            this.doubleBufferedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.doubleBufferedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.doubleBufferedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.doubleBufferedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.doubleBufferedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.doubleBufferedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.productTitleLabel, 0, 2);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.serialTitleLabel, 0, 1);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.osTitleLabel, 2, 1);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.processorTitleLabel, 2, 2);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.harddriveTitleLabel, 4, 1);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.memoryTitleLabel, 4, 2);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.productValueLabel, 1, 2);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.serialValueLabel, 1, 1);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.osValueLabel, 3, 1);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.processorValueLabel, 3, 2);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.harddriveValueLabel, 5, 1);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.memoryValueLabel, 5, 2);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.sysInfo, 0, 0);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.profilerLinkLabel, 2, 0);
            this.doubleBufferedTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.doubleBufferedTableLayoutPanel1.Location = new System.Drawing.Point(3, 16);
            this.doubleBufferedTableLayoutPanel1.Name = "doubleBufferedTableLayoutPanel1";
            this.doubleBufferedTableLayoutPanel1.RowCount = 4;
            this.doubleBufferedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.doubleBufferedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.doubleBufferedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.doubleBufferedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.doubleBufferedTableLayoutPanel1.Size = new System.Drawing.Size(321, 59);
            this.doubleBufferedTableLayoutPanel1.TabIndex = 2;
            // 
            // productTitleLabel
            // 
            this.productTitleLabel.Antialiased = true;
            this.productTitleLabel.ApplyDialogStyle = true;
            this.productTitleLabel.AutoSize = true;
            this.productTitleLabel.HighContrastAccessible = false;
            this.productTitleLabel.Location = new System.Drawing.Point(3, 41);
            this.productTitleLabel.Margin = new System.Windows.Forms.Padding(3, 0, 3, 5);
            this.productTitleLabel.Name = "productTitleLabel";
            this.productTitleLabel.Size = new System.Drawing.Size(89, 13);
            this.productTitleLabel.SmartColor = System.Drawing.Color.Empty;
            this.productTitleLabel.TabIndex = 1;
            this.productTitleLabel.Text = "productTitleLabel";
            this.productTitleLabel.UseMnemonic = false;
            // 
            // serialTitleLabel
            // 
            this.serialTitleLabel.Antialiased = true;
            this.serialTitleLabel.ApplyDialogStyle = true;
            this.serialTitleLabel.AutoSize = true;
            this.serialTitleLabel.HighContrastAccessible = false;
            this.serialTitleLabel.Location = new System.Drawing.Point(3, 23);
            this.serialTitleLabel.Margin = new System.Windows.Forms.Padding(3, 0, 3, 5);
            this.serialTitleLabel.Name = "serialTitleLabel";
            this.serialTitleLabel.Size = new System.Drawing.Size(77, 13);
            this.serialTitleLabel.SmartColor = System.Drawing.Color.Empty;
            this.serialTitleLabel.TabIndex = 2;
            this.serialTitleLabel.Text = "serialTitleLabel";
            this.serialTitleLabel.UseMnemonic = false;
            // 
            // osTitleLabel
            // 
            this.osTitleLabel.Antialiased = true;
            this.osTitleLabel.ApplyDialogStyle = true;
            this.osTitleLabel.AutoSize = true;
            this.osTitleLabel.HighContrastAccessible = false;
            this.osTitleLabel.Location = new System.Drawing.Point(104, 23);
            this.osTitleLabel.Name = "osTitleLabel";
            this.osTitleLabel.Size = new System.Drawing.Size(64, 13);
            this.osTitleLabel.SmartColor = System.Drawing.Color.Empty;
            this.osTitleLabel.TabIndex = 3;
            this.osTitleLabel.Text = "osTitleLabel";
            this.osTitleLabel.UseMnemonic = false;
            // 
            // processorTitleLabel
            // 
            this.processorTitleLabel.Antialiased = true;
            this.processorTitleLabel.ApplyDialogStyle = true;
            this.processorTitleLabel.AutoSize = true;
            this.processorTitleLabel.HighContrastAccessible = false;
            this.processorTitleLabel.Location = new System.Drawing.Point(104, 41);
            this.processorTitleLabel.Name = "processorTitleLabel";
            this.processorTitleLabel.Size = new System.Drawing.Size(99, 13);
            this.processorTitleLabel.SmartColor = System.Drawing.Color.Empty;
            this.processorTitleLabel.TabIndex = 4;
            this.processorTitleLabel.Text = "processorTitleLabel";
            this.processorTitleLabel.UseMnemonic = false;
            // 
            // harddriveTitleLabel
            // 
            this.harddriveTitleLabel.Antialiased = true;
            this.harddriveTitleLabel.ApplyDialogStyle = true;
            this.harddriveTitleLabel.AutoSize = true;
            this.harddriveTitleLabel.HighContrastAccessible = false;
            this.harddriveTitleLabel.Location = new System.Drawing.Point(215, 23);
            this.harddriveTitleLabel.Name = "harddriveTitleLabel";
            this.harddriveTitleLabel.Size = new System.Drawing.Size(97, 13);
            this.harddriveTitleLabel.SmartColor = System.Drawing.Color.Empty;
            this.harddriveTitleLabel.TabIndex = 5;
            this.harddriveTitleLabel.Text = "harddriveTitleLabel";
            this.harddriveTitleLabel.UseMnemonic = false;
            // 
            // memoryTitleLabel
            // 
            this.memoryTitleLabel.Antialiased = true;
            this.memoryTitleLabel.ApplyDialogStyle = true;
            this.memoryTitleLabel.AutoSize = true;
            this.memoryTitleLabel.HighContrastAccessible = false;
            this.memoryTitleLabel.Location = new System.Drawing.Point(215, 41);
            this.memoryTitleLabel.Name = "memoryTitleLabel";
            this.memoryTitleLabel.Size = new System.Drawing.Size(89, 13);
            this.memoryTitleLabel.SmartColor = System.Drawing.Color.Empty;
            this.memoryTitleLabel.TabIndex = 6;
            this.memoryTitleLabel.Text = "memoryTitleLabel";
            this.memoryTitleLabel.UseMnemonic = false;
            // 
            // productValueLabel
            // 
            this.productValueLabel.Antialiased = true;
            this.productValueLabel.ApplyDialogStyle = true;
            this.productValueLabel.AutoSize = true;
            this.productValueLabel.HighContrastAccessible = false;
            this.productValueLabel.Location = new System.Drawing.Point(98, 41);
            this.productValueLabel.Name = "productValueLabel";
            this.productValueLabel.Size = new System.Drawing.Size(0, 13);
            this.productValueLabel.SmartColor = System.Drawing.Color.Empty;
            this.productValueLabel.TabIndex = 8;
            this.productValueLabel.UseMnemonic = false;
            // 
            // serialValueLabel
            // 
            this.serialValueLabel.Antialiased = true;
            this.serialValueLabel.ApplyDialogStyle = true;
            this.serialValueLabel.AutoSize = true;
            this.serialValueLabel.HighContrastAccessible = false;
            this.serialValueLabel.Location = new System.Drawing.Point(98, 23);
            this.serialValueLabel.Name = "serialValueLabel";
            this.serialValueLabel.Size = new System.Drawing.Size(0, 13);
            this.serialValueLabel.SmartColor = System.Drawing.Color.Empty;
            this.serialValueLabel.TabIndex = 9;
            this.serialValueLabel.UseMnemonic = false;
            // 
            // osValueLabel
            // 
            this.osValueLabel.Antialiased = true;
            this.osValueLabel.ApplyDialogStyle = true;
            this.osValueLabel.AutoSize = true;
            this.osValueLabel.HighContrastAccessible = false;
            this.osValueLabel.Location = new System.Drawing.Point(209, 23);
            this.osValueLabel.Name = "osValueLabel";
            this.osValueLabel.Size = new System.Drawing.Size(0, 13);
            this.osValueLabel.SmartColor = System.Drawing.Color.Empty;
            this.osValueLabel.TabIndex = 10;
            this.osValueLabel.UseMnemonic = false;
            // 
            // processorValueLabel
            // 
            this.processorValueLabel.Antialiased = true;
            this.processorValueLabel.ApplyDialogStyle = true;
            this.processorValueLabel.AutoSize = true;
            this.processorValueLabel.HighContrastAccessible = false;
            this.processorValueLabel.Location = new System.Drawing.Point(209, 41);
            this.processorValueLabel.Name = "processorValueLabel";
            this.processorValueLabel.Size = new System.Drawing.Size(0, 13);
            this.processorValueLabel.SmartColor = System.Drawing.Color.Empty;
            this.processorValueLabel.TabIndex = 11;
            this.processorValueLabel.UseMnemonic = false;
            // 
            // harddriveValueLabel
            // 
            this.harddriveValueLabel.Antialiased = true;
            this.harddriveValueLabel.ApplyDialogStyle = true;
            this.harddriveValueLabel.AutoSize = true;
            this.harddriveValueLabel.HighContrastAccessible = false;
            this.harddriveValueLabel.Location = new System.Drawing.Point(318, 23);
            this.harddriveValueLabel.Name = "harddriveValueLabel";
            this.harddriveValueLabel.Size = new System.Drawing.Size(0, 13);
            this.harddriveValueLabel.SmartColor = System.Drawing.Color.Empty;
            this.harddriveValueLabel.TabIndex = 12;
            this.harddriveValueLabel.UseMnemonic = false;
            // 
            // memoryValueLabel
            // 
            this.memoryValueLabel.Antialiased = true;
            this.memoryValueLabel.ApplyDialogStyle = true;
            this.memoryValueLabel.AutoSize = true;
            this.memoryValueLabel.HighContrastAccessible = false;
            this.memoryValueLabel.Location = new System.Drawing.Point(318, 41);
            this.memoryValueLabel.Name = "memoryValueLabel";
            this.memoryValueLabel.Size = new System.Drawing.Size(0, 13);
            this.memoryValueLabel.SmartColor = System.Drawing.Color.Empty;
            this.memoryValueLabel.TabIndex = 13;
            this.memoryValueLabel.UseMnemonic = false;
            // 
            // sysInfo
            // 
            this.sysInfo.Antialiased = true;
            this.sysInfo.ApplyDialogStyle = true;
            this.sysInfo.AutoSize = true;
            this.doubleBufferedTableLayoutPanel1.SetColumnSpan(this.sysInfo, 2);
            this.sysInfo.HighContrastAccessible = false;
            this.sysInfo.Location = new System.Drawing.Point(3, 0);
            this.sysInfo.Margin = new System.Windows.Forms.Padding(3, 0, 3, 10);
            this.sysInfo.Name = "sysInfo";
            this.sysInfo.Size = new System.Drawing.Size(40, 13);
            this.sysInfo.SmartColor = System.Drawing.Color.Empty;
            this.sysInfo.TabIndex = 14;
            this.sysInfo.Text = "sysInfo";
            this.sysInfo.UseMnemonic = false;
            // 
            // profilerLinkLabel
            // 
            this.profilerLinkLabel.Action = null;
            this.profilerLinkLabel.ApplyDialogStyle = true;
            this.profilerLinkLabel.AutoSize = true;
            this.profilerLinkLabel.HighContrastAccessible = false;
            this.profilerLinkLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.profilerLinkLabel.Location = new System.Drawing.Point(104, 0);
            this.profilerLinkLabel.Name = "profilerLinkLabel";
            this.profilerLinkLabel.Size = new System.Drawing.Size(84, 13);
            this.profilerLinkLabel.SmartColor = System.Drawing.Color.Empty;
            this.profilerLinkLabel.TabIndex = 15;
            this.profilerLinkLabel.TabStop = true;
            this.profilerLinkLabel.Text = "smartLinkLabel1";
            this.profilerLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.profilerLinkLabel_LinkClicked);
            // 
            // sysInfoLinkLabel
            // 
            this.sysInfoLinkLabel.Action = null;
            this.sysInfoLinkLabel.ActiveLinkColor = System.Drawing.Color.White;
            this.sysInfoLinkLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.sysInfoLinkLabel.ApplyDialogStyle = true;
            this.sysInfoLinkLabel.AutoSize = true;
            this.sysInfoLinkLabel.HighContrastAccessible = false;
            this.sysInfoLinkLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.sysInfoLinkLabel.LinkColor = System.Drawing.Color.White;
            this.sysInfoLinkLabel.Location = new System.Drawing.Point(304, 0);
            this.sysInfoLinkLabel.Name = "sysInfoLinkLabel";
            this.sysInfoLinkLabel.Size = new System.Drawing.Size(39, 13);
            this.sysInfoLinkLabel.SmartColor = System.Drawing.Color.White;
            this.sysInfoLinkLabel.SmartLinkLabelBehavior = meldanix.views.custom.controls.SmartLinkLabelBehavior.Normal;
            this.sysInfoLinkLabel.TabIndex = 5;
            this.sysInfoLinkLabel.TabStop = true;
            this.sysInfoLinkLabel.Text = "sysinfo";
            this.sysInfoLinkLabel.Visible = false;
            this.sysInfoLinkLabel.Click += new System.EventHandler(this.sysInfoLinkLabel_Click);
            // 
            // TouchHomePage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.sysinfoFloatingPanel);
            this.Controls.Add(this.doubleBufferedPanel1);
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "TouchHomePage";
            this.Size = new System.Drawing.Size(647, 457);
            this.Load += new System.EventHandler(this.TouchHomePage_Load);
            this.ClientSizeChanged += new System.EventHandler(this.TouchHomePage_ClientSizeChanged);
            this.sysinfoFloatingPanel.ResumeLayout(false);
            this.sysinfoFloatingPanel.PerformLayout();
            this.smartGroupBox2.ResumeLayout(false);
            this.smartGroupBox2.PerformLayout();
            this.doubleBufferedTableLayoutPanel3.ResumeLayout(false);
            this.doubleBufferedTableLayoutPanel3.PerformLayout();
            this.doubleBufferedPanel1.ResumeLayout(false);
            this.doubleBufferedTableLayoutPanel2.ResumeLayout(false);
            this.doubleBufferedTableLayoutPanel2.PerformLayout();
            this.SmartGroupBox1.ResumeLayout(false);
            this.SmartGroupBox1.PerformLayout();
            this.doubleBufferedTableLayoutPanel1.ResumeLayout(false);
            this.doubleBufferedTableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private meldanix.views.custom.controls.iconslider.StaticIconSliderControl iconSliderControl1;
        private meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel doubleBufferedTableLayoutPanel1;
        private meldanix.views.custom.controls.SmartLabel productTitleLabel;
        private meldanix.views.custom.controls.SmartLabel serialTitleLabel;
        private meldanix.views.custom.controls.SmartLabel osTitleLabel;
        private meldanix.views.custom.controls.SmartLabel processorTitleLabel;
        private meldanix.views.custom.controls.SmartLabel harddriveTitleLabel;
        private meldanix.views.custom.controls.SmartLabel memoryTitleLabel;
        private meldanix.views.custom.controls.SmartLabel productValueLabel;
        private meldanix.views.custom.controls.SmartLabel serialValueLabel;
        private meldanix.views.custom.controls.SmartLabel osValueLabel;
        private meldanix.views.custom.controls.SmartLabel processorValueLabel;
        private meldanix.views.custom.controls.SmartLabel harddriveValueLabel;
        private meldanix.views.custom.controls.SmartLabel memoryValueLabel;
        private meldanix.views.custom.controls.SmartGroupBox SmartGroupBox1;
        private meldanix.views.custom.controls.SmartLabel sysInfo;
        private meldanix.views.custom.controls.SmartLabel dragTipLabel;
        private meldanix.views.custom.controls.SmartLinkLabel profilerLinkLabel;
        private meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel doubleBufferedTableLayoutPanel2;
        private meldanix.views.custom.controls.DoubleBufferedPanel doubleBufferedPanel1;
        private meldanix.views.custom.controls.DoubleBufferedPanel sysinfoFloatingPanel;
        private meldanix.views.custom.controls.SmartGroupBox smartGroupBox2;
        private meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel doubleBufferedTableLayoutPanel3;
        private meldanix.views.custom.controls.SmartLabel floatingProductTitleLabel;
        private meldanix.views.custom.controls.SmartLabel floatingSerialTitleLabel;
        private meldanix.views.custom.controls.SmartLabel floatingOsTitleLabel;
        private meldanix.views.custom.controls.SmartLabel floatingProcessorTitleLabel;
        private meldanix.views.custom.controls.SmartLabel floatingHarddriveTitleLabel;
        private meldanix.views.custom.controls.SmartLabel floatingMemoryTitleLabel;
        private meldanix.views.custom.controls.SmartLabel fProductValueLabel;
        private meldanix.views.custom.controls.SmartLabel fSerialValueLabel;
        private meldanix.views.custom.controls.SmartLabel fOsValueLabel;
        private meldanix.views.custom.controls.SmartLabel fProcessorValueLabel;
        private meldanix.views.custom.controls.SmartLabel fHarddriveValueLabel;
        private meldanix.views.custom.controls.SmartLabel fMemoryValueLabel;
        private meldanix.views.custom.controls.SmartLinkLabel floatingProfilerLinkLabel;
        private meldanix.views.custom.controls.SmartLinkLabel sysInfoLinkLabel;
    }
}
