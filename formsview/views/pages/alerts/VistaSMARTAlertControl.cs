/*
 * Builds a Windows Forms card for a disk diagnostic alert, with a header that gives the event date
 * and disk name, a hard-drive icon and a link row. The default constructor lays out the controls
 * and sets colours, and the alert constructor then fills in the texts. Building the control looks
 * up a matching hardware device and its script and stores them in fields. Clicking the link or its
 * image later reads those fields to open the script-running page.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using asapi;
using DateTime = System.DateTime;
using meldanix;
using meldanix.controllers;
using meldanix.helpers.externalinterfaces;
using PelviMex.Actions;
using meldanix.models;
using meldanix.models.alerts;
using meldanix.models.properties;
using meldanix.models.script;
using meldanix.models.script.conditionalscripts;
using meldanix.views.custom.controls;
using meldanix.views.custom.utilities;
using formsview.controllers.actions.pagenav;
using formsview.views.pages.testing.scriptconfirmation;

namespace formsview.views.pages.alerts
{
    internal class VistaSMARTAlertControl : UserControl
    {
        /// <summary>
        /// Kept from the constructor and read when the event's disk hardware id is matched against
        /// devices.
        /// </summary>
        private VistaSMARTAlert   vistaSMARTAlert;
        /// <summary>
        /// Null until hasAndGetDeviceAndScript finds a device with a matching hardware id.
        /// </summary>
        private Device            device;
        /// <summary>
        /// Taken from the device's specification control. Together with device, it is passed to the
        /// running page on click.
        /// </summary>
        private Script            script;
        private static MeldanixLog     LOG = MeldanixLog.GetLogger(typeof(VistaSMARTAlertControl));

        /// <summary>
        /// Nothing here assigns it, so Dispose only disposes it if it has been set.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DoubleBufferedTableLayoutPanel tableLayoutPanel1;
        private DoubleBufferedTableLayoutPanel tableLayoutPanel2;
        private SmartLabel alertHeader;
        private PictureBox alertIcon;
        private SmartLabel alertMessage;
        private DoubleBufferedTableLayoutPanel alertLinkLayoutPanel;
        private PictureBox alertLinkImage;
        private SmartLinkLabel alertLinkLabel;

        #region FLUENT CRAP
        /// <summary>
        /// InitializeComponent must run first, because the label fields are null until it creates
        /// them.
        /// </summary>
        public VistaSMARTAlertControl()
        {
            InitializeComponent();
            alertHeader.SmartFont = new SmartFont(SmartFontStyle.Bold);
            alertHeader.SmartColor = AppSetting.COLOR_CPANEL_BODY_FORECOLOR.ColorValue;
            alertMessage.SmartColor = AppSetting.COLOR_CPANEL_BODY_FORECOLOR.ColorValue;
            alertLinkLabel.ForeColor = AppSetting.COLOR_CPANEL_BODY_FORECOLOR.ColorValue;
            alertLinkLabel.SmartColor = AppSetting.COLOR_CPANEL_BODY_LINKCOLOR.ColorValue;
            
        }
        #endregion


        /// <summary>
        /// Chains to the default constructor so fonts and colours are set before the texts.
        /// </summary>
        public VistaSMARTAlertControl(VistaSMARTAlert vistaSMARTAlert) : this()
        {
            this.vistaSMARTAlert = vistaSMARTAlert;
            // An out-of-range event field makes this throw, so the control is never built for that
            // alert.
            DateTime alertDate = getDateTimeFromEventDateTime(vistaSMARTAlert.DiskDiagnosticEvent.dateTime());
            // The localized format gets the long date as its first argument and the disk friendly
            // name as its second.
            this.alertHeader.Text = string.Format(meldanix.models.properties.MeldanixLocalization.GetString("alert.VistaSmart.message"),
                alertDate.ToLongDateString(), vistaSMARTAlert.DiskDiagnosticEvent.diskFriendlyName());

            // Uses the same icon name as the link image, at 48 pixels here and at 32 pixels in the
            // link row.
            this.alertIcon.Image = ImageManagerBase<Image, ImageManagerFactory>.GetImage48(DeviceCapability.HardDrive().iconName());
            // Only the header and link row are shown for this alert.
            this.alertMessage.Visible = false;
            if (hasAndGetDeviceAndScript()) 
            { 
                this.alertLinkLabel.Text = meldanix.models.properties.MeldanixLocalization.GetString("AbstractDevicePage.runTest");
                this.alertLinkImage.Image = ImageManagerBase<Image, ImageManagerFactory>.GetImage32(DeviceCapability.HardDrive().iconName());
            }
            else
            {
                // Hidden rather than only disabled, because the image's Click also starts the
                // test.
                this.alertLinkImage.Visible = false;
                this.alertLinkLabel.Enabled = false;
                this.alertLinkLabel.Text = meldanix.models.properties.MeldanixLocalization.GetString("AbstractTestConfirmationPage.noDevices");
            }
        }

        /// <summary>
        /// Sets the device and script fields as a side effect. Returns false when no hardware
        /// device matches the event's disk, or when its script has no test runs.
        /// </summary>
        private bool hasAndGetDeviceAndScript()
        {
            // Compares the device's property string with the event's hardware id using ==, which
            // is an ordinal, case-sensitive match.
            foreach (Device dev in MainController.Instance.EnumerationManager.GetHardwareDevices())
            {
                DeviceProperty hardwareId = dev.property("WinPrimaryHardwareId");
                // Devices without the property are skipped. Only the first exact match is used.
                if (hardwareId != null && hardwareId.value().toString() == vistaSMARTAlert.DiskDiagnosticEvent.diskHardwareId())
                {
                    device = dev;
                    break;
                }
            }
            if (device == null)
                return false;
            // get script for device
            ScriptSpecificationControl ssc = new ScriptSpecificationControl(ScriptSpecificationCache.Instance.GetSpecificationByDevice(device), device);

            if (ssc != null)
            {
                script = ssc.Script;
                // A script with no test runs has nothing to start, so the link is disabled.
                if (script.testRunSpecCount() <= 0)
                    return false;
            }
            else
            {
                LOG.Error("Conditional Script by device could not be found.(" + device.toString() + ")");
                return false;
            }

            return true;
        }

        private void alertLinkLabel_Click(object sender, EventArgs e)
        {
        	// Reached only when the constructor found both a device and a script: otherwise the
        	// label is disabled and the image, which shares this handler, is hidden.
        	MainController.Instance.ActionManager.Execute(new ShowScriptRunningPage(new UIScriptContainer(script, device)));
        }

        /// <summary>
        /// Builds the value from the event's six fields, and its Kind is Unspecified.
        /// </summary>
        private DateTime getDateTimeFromEventDateTime(EventDateTime edt)
        {
            // Each field is cast to int. The DateTime constructor throws
            // ArgumentOutOfRangeException for any out-of-range part, such as month 0 or hour 24.
            return new DateTime((int)edt.year(), (int)edt.month(), (int)edt.day(), (int)edt.hour(), (int)edt.minute(), (int)edt.second());
        }

        /// <summary>
        /// Standard dispose pattern: components are freed only on an explicit dispose, and the base
        /// class always runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Stacks three rows: the icon and header, then the message, then the link row, which is
        /// centred because it is anchored to no edge. The link image and the link label both wire
        /// Click to the same handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new DoubleBufferedTableLayoutPanel();
            this.tableLayoutPanel2 = new DoubleBufferedTableLayoutPanel();
            this.alertHeader = new SmartLabel();
            this.alertIcon = new PictureBox();
            this.alertMessage = new SmartLabel();
            this.alertLinkLayoutPanel = new DoubleBufferedTableLayoutPanel();
            this.alertLinkImage = new PictureBox();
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
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.alertMessage, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.alertLinkLayoutPanel, 0, 2);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.Size = new Size(425, 125);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.alertHeader, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.alertIcon, 0, 0);
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.Location = new Point(3, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 54F));
            this.tableLayoutPanel2.Size = new Size(419, 54);
            this.tableLayoutPanel2.TabIndex = 2;
            // 
            // alertHeader
            // 
            this.alertHeader.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.alertHeader.AutoSizeVertical = true;
            this.alertHeader.Location = new Point(57, 20);
            this.alertHeader.Name = "alertHeader";
            this.alertHeader.Size = new Size(359, 13);
            this.alertHeader.TabIndex = 1;
            this.alertHeader.Text = "alertHeader";
            this.alertHeader.ToolTipText = "";
            // 
            // alertIcon
            // 
            this.alertIcon.Location = new Point(3, 3);
            this.alertIcon.Name = "alertIcon";
            this.alertIcon.Size = new Size(48, 48);
            this.alertIcon.TabIndex = 0;
            this.alertIcon.TabStop = false;
            // 
            // alertMessage
            // 
            this.alertMessage.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.alertMessage.AutoSizeVertical = true;
            this.alertMessage.Location = new Point(3, 63);
            this.alertMessage.Margin = new Padding(3);
            this.alertMessage.Name = "alertMessage";
            this.alertMessage.Size = new Size(419, 13);
            this.alertMessage.TabIndex = 1;
            this.alertMessage.Text = "alertMessage";
            this.alertMessage.ToolTipText = "";
            // 
            // alertLinkLayoutPanel
            // 
            this.alertLinkLayoutPanel.Anchor = AnchorStyles.None;
            this.alertLinkLayoutPanel.AutoSize = true;
            this.alertLinkLayoutPanel.ColumnCount = 2;
            this.alertLinkLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.alertLinkLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.alertLinkLayoutPanel.Controls.Add(this.alertLinkImage, 0, 0);
            this.alertLinkLayoutPanel.Controls.Add(this.alertLinkLabel, 1, 0);
            this.alertLinkLayoutPanel.Location = new Point(154, 83);
            this.alertLinkLayoutPanel.Name = "alertLinkLayoutPanel";
            this.alertLinkLayoutPanel.RowCount = 1;
            this.alertLinkLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.alertLinkLayoutPanel.Size = new Size(117, 38);
            this.alertLinkLayoutPanel.TabIndex = 3;
            // 
            // alertLinkImage
            // 
            this.alertLinkImage.Cursor = Cursors.Hand;
            this.alertLinkImage.Location = new Point(3, 3);
            this.alertLinkImage.Name = "alertLinkImage";
            this.alertLinkImage.Size = new Size(32, 32);
            this.alertLinkImage.TabIndex = 0;
            this.alertLinkImage.TabStop = false;
            this.alertLinkImage.Click += new EventHandler(this.alertLinkLabel_Click);
            // 
            // alertLinkLabel
            // 
            this.alertLinkLabel.Anchor = AnchorStyles.Left;
            this.alertLinkLabel.AutoSize = true;
            this.alertLinkLabel.LinkBehavior = LinkBehavior.HoverUnderline;
            this.alertLinkLabel.Location = new Point(41, 12);
            this.alertLinkLabel.Name = "alertLinkLabel";
            this.alertLinkLabel.Size = new Size(73, 13);
            this.alertLinkLabel.TabIndex = 1;
            this.alertLinkLabel.TabStop = true;
            this.alertLinkLabel.Text = "alertLinkLabel";
            this.alertLinkLabel.ToolTipText = "";
            this.alertLinkLabel.Click += new EventHandler(this.alertLinkLabel_Click);
            // 
            // VistaSMARTAlertControl
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.AutoSize = true;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "VistaSMARTAlertControl";
            this.Size = new Size(425, 125);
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
    }
}
