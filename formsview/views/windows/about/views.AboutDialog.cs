/*
 * Builds a fixed-border About dialog. Its texts come from localization keys and its logo is the
 * application icon. The constructor runs InitializeComponent first, then replaces fonts, texts and
 * styles and adjusts scaling and size for netbook settings. On Load the form sizes itself from
 * bodyLayoutPanel and centers on its parent, and the OK button closes it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using meldanix.controllers;
using meldanix.models.properties;
using meldanix.views.custom.controls;
using meldanix.views.custom.utilities;
using meldanix.views.custom.utilities.DialogStyle;

namespace formsview.views.windows.about
{
    class AboutDialog : Form
    {
        private System.ComponentModel.IContainer components;
        private PictureBox logoPictureBox;
        private SmartButton okButton;
        private TextBox minorTextBox;
        private DoubleBufferedTableLayoutPanel doubleBufferedTableLayoutPanel2;
        private DoubleBufferedTableLayoutPanel bodyLayoutPanel;
        private SmartLabel headerLabel;
        private SmartLabel subHeaderLabel;
        private SmartLabel mainTextLabel;

        public AboutDialog()
        {
            // This must run first because every later step writes to controls created here; it
            // also sets AutoScaleMode to None, which the netbook check may override.
            InitializeComponent();

            //If the layout is Netbook, then we need to change the Autoscale mode to Font
            //to accomdate the Netbook DPI resolution (See defect: 32127) PCDSTARS-268
            if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.Netbook)
            {
                this.AutoScaleMode = AutoScaleMode.Font;
            }

            this.headerLabel.SmartFont = new SmartFont(SmartFontSize._14);
            this.subHeaderLabel.SmartFont = new SmartFont(SmartFontSize._14);
            this.mainTextLabel.SmartFont = new SmartFont(SmartFontSize._14, SmartFontStyle.Bold);
            
            this.Text = MeldanixLocalization.GetString("AboutPage.title");
            this.Font = SmartFont.DefaultFont;

            this.headerLabel.Text = MeldanixLocalization.GetString("AboutPage.header");
            this.subHeaderLabel.Text = MeldanixLocalization.GetString("AboutPage.subHeader");
            this.mainTextLabel.Text = MeldanixLocalization.GetString("AboutPage.mainText");
            minorTextBox.Text = MeldanixLocalization.GetString("AboutPage.minorText");
            // A multiline TextBox breaks lines on "\r\n", so bare "\n" breaks in the localized
            // text are converted.
            minorTextBox.Text = minorTextBox.Text.Replace("\n", "\r\n");
            //Hide the main text / minor text box content if it is blank
            if (this.mainTextLabel.Text == "<BLANK STRING>")
            {
                this.mainTextLabel.Text = "";
            }

            // The sentinel has no line break, so the earlier newline conversion leaves it
            // unchanged and the comparison still matches.
            if (minorTextBox.Text == "<BLANK STRING>")
            {
                minorTextBox.Text = "";
                // The box is hidden as well as emptied; the main label is only emptied.
                minorTextBox.Visible = false;
            }

            this.okButton.Text = MeldanixLocalization.GetString("MessageBox.OK");
            
            this.logoPictureBox.Image = AppSetting.APPLICATION_ICON.ImageValue;

            // Apply dialog style
            DialogStyleUtility.SetDialogStyleRec(this, true /* setFOnt */);

            Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);
            // Right-to-left is forced on only for RTL languages, otherwise the designer value
            // stays.
            this.RightToLeft = MeldanixLocalization.IsRTLLanguage ? RightToLeft.Yes : this.RightToLeft;
            this.RightToLeftLayout = MeldanixLocalization.IsRTLLanguage;

            //if running at netbook resolution, shrink the controls so that the buttons do not go
            //beyond the screen width
            if( MainController.Instance.CustomizationManager.IsRunningAtNetbookResolution )
            {
                minorTextBox.Height = 70;
                // The Load handler later reassigns Height from bodyLayoutPanel, so this value
                // holds only until the form loads.
                this.Height = 300;
            }
            
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void AboutDialog_Load( object sender, EventArgs e )
        {
            //The width and height are set according to the bodyLayoutPanel. Height of the panel is
            //added by 51 and width by 30 just to accomodate the titlebar and span of the dialog
            this.Height = bodyLayoutPanel.Height + 51;
            // Example: with the designer panel size of 400 by 299 the form becomes 430 wide and
            // 350 high.
            this.Width = bodyLayoutPanel.Width + 30;

            // Center dialog to it's parent.
            CenterToParent();
        }

        protected override void Dispose(bool disposing)
        {
            // The component container is disposed only on an explicit dispose, not from a
            // finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Rows 0 to 3 of bodyLayoutPanel hold the header panel, mainTextLabel, minorTextBox and
        /// okButton. In the header panel the 64x64 logo spans both rows of column 0, and
        /// headerLabel sits above subHeaderLabel in column 1.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutDialog));
            this.bodyLayoutPanel = new DoubleBufferedTableLayoutPanel(this.components);
            this.doubleBufferedTableLayoutPanel2 = new DoubleBufferedTableLayoutPanel(this.components);
            this.headerLabel = new SmartLabel();
            this.logoPictureBox = new PictureBox();
            this.subHeaderLabel = new SmartLabel();
            this.minorTextBox = new TextBox();
            this.mainTextLabel = new SmartLabel();
            this.okButton = new SmartButton();
            this.bodyLayoutPanel.SuspendLayout();
            this.doubleBufferedTableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // bodyLayoutPanel
            // 
            this.bodyLayoutPanel.AutoSize = true;
            this.bodyLayoutPanel.ColumnCount = 1;
            this.bodyLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.bodyLayoutPanel.Controls.Add(this.doubleBufferedTableLayoutPanel2, 0, 0);
            this.bodyLayoutPanel.Controls.Add(this.minorTextBox, 0, 2);
            this.bodyLayoutPanel.Controls.Add(this.mainTextLabel, 0, 1);
            this.bodyLayoutPanel.Controls.Add(this.okButton, 0, 3);
            this.bodyLayoutPanel.Dock = DockStyle.Fill;
            this.bodyLayoutPanel.Location = new Point(0, 0);
            this.bodyLayoutPanel.Name = "bodyLayoutPanel";
            this.bodyLayoutPanel.Padding = new Padding(10);
            this.bodyLayoutPanel.RowCount = 4;
            this.bodyLayoutPanel.RowStyles.Add(new RowStyle());
            this.bodyLayoutPanel.RowStyles.Add(new RowStyle());
            this.bodyLayoutPanel.RowStyles.Add(new RowStyle());
            this.bodyLayoutPanel.RowStyles.Add(new RowStyle());
            this.bodyLayoutPanel.Size = new Size(400, 299);
            this.bodyLayoutPanel.TabIndex = 6;
            // 
            // doubleBufferedTableLayoutPanel2
            // 
            this.doubleBufferedTableLayoutPanel2.AutoSize = true;
            this.doubleBufferedTableLayoutPanel2.ColumnCount = 2;
            this.doubleBufferedTableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            this.doubleBufferedTableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            this.doubleBufferedTableLayoutPanel2.Controls.Add(this.headerLabel, 1, 0);
            this.doubleBufferedTableLayoutPanel2.Controls.Add(this.logoPictureBox, 0, 0);
            this.doubleBufferedTableLayoutPanel2.Controls.Add(this.subHeaderLabel, 1, 1);
            this.doubleBufferedTableLayoutPanel2.Dock = DockStyle.Fill;
            this.doubleBufferedTableLayoutPanel2.Location = new Point(13, 13);
            this.doubleBufferedTableLayoutPanel2.Name = "doubleBufferedTableLayoutPanel2";
            this.doubleBufferedTableLayoutPanel2.RowCount = 2;
            this.doubleBufferedTableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.doubleBufferedTableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.doubleBufferedTableLayoutPanel2.Size = new Size(374, 70);
            this.doubleBufferedTableLayoutPanel2.TabIndex = 7;
            // 
            // headerLabel
            // 
            this.headerLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.headerLabel.ApplyDialogStyle = true;
            this.headerLabel.AutoSizeVertical = true;
            this.headerLabel.Location = new Point(73, 3);
            this.headerLabel.Margin = new Padding(3);
            this.headerLabel.Name = "headerLabel";
            this.headerLabel.Size = new Size(298, 13);
            this.headerLabel.TabIndex = 8;
            this.headerLabel.Text = "headerLabel";
            // 
            // logoPictureBox
            // 
            this.logoPictureBox.Location = new Point(3, 3);
            this.logoPictureBox.Name = "logoPictureBox";
            this.doubleBufferedTableLayoutPanel2.SetRowSpan(this.logoPictureBox, 2);
            this.logoPictureBox.Size = new Size(64, 64);
            this.logoPictureBox.TabIndex = 0;
            this.logoPictureBox.TabStop = false;
            // 
            // subHeaderLabel
            // 
            this.subHeaderLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.subHeaderLabel.ApplyDialogStyle = true;
            this.subHeaderLabel.AutoSizeVertical = true;
            this.subHeaderLabel.Location = new Point(73, 22);
            this.subHeaderLabel.Margin = new Padding(3);
            this.subHeaderLabel.Name = "subHeaderLabel";
            this.subHeaderLabel.Size = new Size(298, 13);
            this.subHeaderLabel.TabIndex = 9;
            this.subHeaderLabel.Text = "subHeaderLabel";
            // 
            // minorTextBox
            // 
            this.minorTextBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.minorTextBox.Location = new Point(13, 108);
            this.minorTextBox.Multiline = true;
            this.minorTextBox.Name = "minorTextBox";
            this.minorTextBox.ReadOnly = true;
            this.minorTextBox.ScrollBars = ScrollBars.Vertical;
            this.minorTextBox.Size = new Size(374, 140);
            this.minorTextBox.TabIndex = 5;
            this.minorTextBox.Text = "minorTextBox";
            // 
            // mainTextLabel
            // 
            this.mainTextLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.mainTextLabel.ApplyDialogStyle = true;
            this.mainTextLabel.AutoSizeVertical = true;
            this.mainTextLabel.Location = new Point(13, 89);
            this.mainTextLabel.Margin = new Padding(3);
            this.mainTextLabel.Name = "mainTextLabel";
            this.mainTextLabel.Size = new Size(374, 13);
            this.mainTextLabel.TabIndex = 6;
            this.mainTextLabel.Text = "mainTextLabel";
            // 
            // okButton
            // 
            this.okButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.okButton.ApplyDialogStyle = true;
            this.okButton.Location = new Point(312, 254);
            this.okButton.Name = "okButton";
            this.okButton.Size = new Size(75, 23);
            this.okButton.TabIndex = 4;
            this.okButton.Text = "OK";
            this.okButton.ToolTipText = "";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new EventHandler(this.okButton_Click);
            // 
            // AboutDialog
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.AutoSize = true;
            this.ClientSize = new Size(400, 299);
            this.Controls.Add(this.bodyLayoutPanel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.Text = "AboutDialog";
            this.Load += new EventHandler(this.AboutDialog_Load);
            this.bodyLayoutPanel.ResumeLayout(false);
            this.bodyLayoutPanel.PerformLayout();
            this.doubleBufferedTableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
