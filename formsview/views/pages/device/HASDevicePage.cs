/*
 * Builds the device selection page: a localized heading, a scrolling four-column grid of device
 * tiles, and a footer with an optional clickable logo and an exit button. The parameterless
 * constructor fills the fixed parts from localization and application settings. The
 * DeviceCapability constructor calls it first, then adds a DeviceControl for each device from
 * asapicsharp that has that capability and at least one test. The scrolling panel's Paint handler
 * draws an optional corner image behind the grid, and the exit button runs an ExitAction.
 */
using asapi;
using meldanix;
using meldanix.controllers;
using meldanix.controllers.actions.utility;
using meldanix.helpers.externalinterfaces;
using meldanix.models.properties;
using meldanix.views.custom.controls;
using meldanix.views.custom.utilities;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;

namespace formsview.views.pages.device
{
    /// <summary>
    /// The page tha the user sees when they first enter the application.
    /// It also shows up after running certain tools.
    /// Note that it can also be the single blank page if no devices are found on the system.
    /// </summary>
    internal class HASDevicePage : UserControl
    {
        private DeviceCapability deviceCapability;

        private IContainer components;
        private DoubleBufferedTableLayoutPanel bodyPanel;
        private DoubleBufferedPanel scrollingPanel;
        private DoubleBufferedTableLayoutPanel devicePanel;
        private DoubleBufferedTableLayoutPanel footerPanel;
        private SmartButton exitButton;
        private DynamicPictureBox poweredbylogo;
        private SmartLabel selectADevice;

        /// <summary>
        /// Creates a HASDevicePage with no devices.
        /// </summary>
        public HASDevicePage()
        {
            InitializeComponent();
            selectADevice.SmartFont = new SmartFont(SmartFontSize.LARGE);
            selectADevice.Text = MeldanixLocalization.GetString("has.mainPageDescription");

            // The logo is set up only when the logo setting holds a value. Click, hover and the
            // hand cursor are added only when a link setting also exists, and the link is kept in
            // Tag for poweredLogo_Click to read.
            if (AppSetting.IMAGES_POWEREDBY_LOGO.StringValue != null)
            {
                poweredbylogo.Visible = true;
                poweredbylogo.Image = AppSetting.IMAGES_POWEREDBY_LOGO.ImageValue;
				poweredbylogo.PercentageInitial = 100;
	            if (AppSetting.URL_POWERBY_LOGO.StringValue != null)
				{
					poweredbylogo.Tag = AppSetting.URL_POWERBY_LOGO.StringValue;
					poweredbylogo.Click += poweredLogo_Click;
                    poweredbylogo.MouseEnter += feedback_MouseEnter;
                    poweredbylogo.MouseLeave += feedback_MouseLeave;
                    poweredbylogo.Cursor = Cursors.Hand;

					// This is set only for a linked logo, which is also the only case where the
					// MouseEnter and MouseLeave handlers calling StartGrow and StartShrink are
					// attached.
					poweredbylogo.PercentageFinal = 95;
				}
            }

            exitButton.Text = MeldanixLocalization.GetString("CUIWindow.exit");
        }

        /// <summary>
        /// Creates a HASDevice page with devices associated to a deviceCapability.
        /// </summary>
        public HASDevicePage(DeviceCapability deviceCapability) : this()
        {
           

            this.deviceCapability = deviceCapability;            

            // Column for the next tile within devicePanel's current last row.
            int column = 0;
            
            for (uint i = 0; i < asapicsharp.deviceCount(); i++)
            {
                Device device = asapicsharp.deviceByIndex(i);

                if (device.capabilities().isCapable(deviceCapability))
                {
                    // make sure device has tests in it before we create a device control for it.
                    // fixes bug 41650 which was caused by ntdds.sys error - believed to be caused by a string end that
                    // means there are no tests in the device
                    if(device.firstTest() != null)
                    {
                        DeviceControl deviceControl = new DeviceControl(device);

                        // devicePanel has four columns and starts with one row, so the first four
                        // qualifying devices fill row 0 at columns 0 to 3. The fifth finds column
                        // == 4, adds row 1 and goes to column 0. Devices that fail either check
                        // take no cell.
                        if (column == devicePanel.ColumnCount)
                        {
                            devicePanel.RowCount++;
                            column = 0;
                        }

                        devicePanel.Controls.Add(deviceControl, column++, devicePanel.RowCount - 1);
                        deviceControl.Dock = DockStyle.Fill;

                    }
                }
            }
        }

        /// <summary>
        /// Field initializers run before either constructor body, so the corner image is read from
        /// settings when the page is created. The Paint handler checks hasImage before using it.
        /// </summary>
        private bool hasImage = (AppSetting.IMAGES_HOMEPAGE_CORNER.StringValue != null);
        Image rightJustifiedBannerImage = AppSetting.IMAGES_HOMEPAGE_CORNER.ImageValue;

        private void scrollingPanel_Paint(object sender, PaintEventArgs e)
        {
            if (hasImage)
            {
                Graphics gr = e.Graphics;
                Rectangle r = scrollingPanel.ClientRectangle;
                // Right-aligns the image within the panel's client area. For example, a 751-wide
                // area and a 200-wide image give x = 551. An image wider than the area is drawn at 0.
                float x = (r.Width > rightJustifiedBannerImage.Width) ? r.Width - rightJustifiedBannerImage.Width : 0;
                // For right-to-left languages the image is drawn at the left edge instead.
                if(MeldanixLocalization.IsRTLLanguage)
                {
                    x = 0;
                }
                gr.DrawImage(rightJustifiedBannerImage, x, 0, rightJustifiedBannerImage.Width, rightJustifiedBannerImage.Height);
            }
        }

        private void exitButton_Click(object sender, EventArgs e)
        {
            MainController.Instance.ActionManager.Execute(new ExitAction(true));
        }

		/// <summary>
		/// Opens the URL that the constructor stored in Tag; Process.Start given a URL string hands
		/// it to the shell. A missing, non-string or empty Tag does nothing.
		/// </summary>
		private void poweredLogo_Click(object sender, EventArgs e)
		{
			Control poweredLogo = (Control)sender;
			string link = poweredLogo.Tag as string;

			if (!string.IsNullOrEmpty(link))
			{
				Process.Start(link);
			}
		}

        private void feedback_MouseEnter(object sender, EventArgs e)
        {
            this.poweredbylogo.StartGrow();
        }

        private void feedback_MouseLeave(object sender, EventArgs e)
        {
            this.poweredbylogo.StartShrink();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.bodyPanel = new DoubleBufferedTableLayoutPanel(this.components);
            this.scrollingPanel = new DoubleBufferedPanel(this.components);
            this.devicePanel = new DoubleBufferedTableLayoutPanel(this.components);
            this.footerPanel = new DoubleBufferedTableLayoutPanel(this.components);
            this.exitButton = new SmartButton();
            this.poweredbylogo = new DynamicPictureBox();
            this.selectADevice = new SmartLabel();
            this.bodyPanel.SuspendLayout();
            this.scrollingPanel.SuspendLayout();
            this.footerPanel.SuspendLayout();
            this.SuspendLayout();

            this.bodyPanel.ColumnCount = 1;
            this.bodyPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.bodyPanel.Controls.Add(this.scrollingPanel, 0, 1);
            this.bodyPanel.Controls.Add(this.footerPanel, 0, 2);
            this.bodyPanel.Controls.Add(this.selectADevice, 0, 0);
            this.bodyPanel.Dock = DockStyle.Fill;
            this.bodyPanel.Location = new Point(0, 0);
            this.bodyPanel.Name = "bodyPanel";
            this.bodyPanel.RowCount = 3;
            this.bodyPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            this.bodyPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.bodyPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            this.bodyPanel.Size = new Size(751, 578);
            this.bodyPanel.TabIndex = 0;

            this.scrollingPanel.AutoScroll = true;
            this.scrollingPanel.Controls.Add(this.devicePanel);
            this.scrollingPanel.Dock = DockStyle.Fill;
            this.scrollingPanel.Location = new Point(0, 50);
            this.scrollingPanel.Margin = new Padding(0);
            this.scrollingPanel.Name = "scrollingPanel";
            this.scrollingPanel.Size = new Size(751, 478);
            this.scrollingPanel.TabIndex = 0;
            this.scrollingPanel.ThisThumbScroll = true;
            this.scrollingPanel.Paint += new PaintEventHandler(this.scrollingPanel_Paint);

            this.devicePanel.AutoSize = true;
            this.devicePanel.ColumnCount = 4;
            this.devicePanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.devicePanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.devicePanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.devicePanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.devicePanel.Dock = DockStyle.Top;
            this.devicePanel.Location = new Point(0, 0);
            this.devicePanel.Margin = new Padding(0);
            this.devicePanel.Name = "devicePanel";
            this.devicePanel.Padding = new Padding(3);
            this.devicePanel.RowCount = 1;
            this.devicePanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.devicePanel.Size = new Size(751, 6);
            this.devicePanel.TabIndex = 0;

            this.footerPanel.ColumnCount = 2;
            this.footerPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.footerPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.footerPanel.Controls.Add(this.exitButton, 1, 0);
            this.footerPanel.Controls.Add(this.poweredbylogo, 0, 0);
            this.footerPanel.Dock = DockStyle.Fill;
            this.footerPanel.Location = new Point(3, 531);
            this.footerPanel.Name = "footerPanel";
            this.footerPanel.RowCount = 1;
            this.footerPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.footerPanel.Size = new Size(745, 44);
            this.footerPanel.TabIndex = 1;

            this.exitButton.Anchor = AnchorStyles.Right;
            this.exitButton.ApplyDialogStyle = true;
            this.exitButton.AutoSize = true;
            this.exitButton.Location = new Point(660, 10);
            this.exitButton.Margin = new Padding(0, 0, 10, 0);
            this.exitButton.Name = "exitButton";
            this.exitButton.Size = new Size(75, 23);
            this.exitButton.TabIndex = 1;
            this.exitButton.Text = "exitButton";
            this.exitButton.ToolTipText = "";
            this.exitButton.UseVisualStyleBackColor = true;
            this.exitButton.Click += new EventHandler(this.exitButton_Click);

            this.poweredbylogo.Anchor = AnchorStyles.Left;
            this.poweredbylogo.Location = new Point(10, 12);
            this.poweredbylogo.Margin = new Padding(10, 0, 0, 0);
            this.poweredbylogo.Name = "poweredbylogo";
            this.poweredbylogo.Size = new Size(20, 20);
            this.poweredbylogo.TabIndex = 2;
            this.poweredbylogo.TabStop = false;

            this.selectADevice.Anchor = AnchorStyles.Left;
            this.selectADevice.ApplyDialogStyle = true;
            this.selectADevice.AutoSize = true;
            this.selectADevice.Location = new Point(10, 18);
            this.selectADevice.Margin = new Padding(10, 0, 0, 0);
            this.selectADevice.Name = "selectADevice";
            this.selectADevice.Size = new Size(76, 13);
            this.selectADevice.TabIndex = 2;
            this.selectADevice.Text = "selectADevice";
            this.selectADevice.UseMnemonic = false;

            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.bodyPanel);
            this.Name = "HASDevicePage";
            this.Size = new Size(751, 578);
            this.bodyPanel.ResumeLayout(false);
            this.bodyPanel.PerformLayout();
            this.scrollingPanel.ResumeLayout(false);
            this.scrollingPanel.PerformLayout();
            this.footerPanel.ResumeLayout(false);
            this.footerPanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
