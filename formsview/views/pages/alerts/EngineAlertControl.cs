/*
 * Builds a WinForms panel for one engine alert: a header row with an icon, a title and a
 * device-information link, then a message row, then clickable action rows appended beneath. The
 * alert-taking constructor fills the header from the alert's device if there is one. Otherwise it
 * uses the alert message and a generic warning icon. It then adds rows for app-launcher and
 * device-property tips and, for devices that can run tests, a run-test row. Every row sends its
 * click through the main controller's action manager, while the device-information link opens a
 * modal dialog.
 */
using asapi;
using PelviMex.Actions;
using meldanix.controllers;
using meldanix.models.alerts;
using meldanix.models.device;
using meldanix.models.externaltools;
using meldanix.models.properties;
using meldanix.models.script;
using meldanix.models.script.conditionalscripts;
using meldanix.views.custom.controls;
using meldanix.views.custom.utilities;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using PelviMex.Core.Interfaces.Model;
using System.Windows.Forms;
using meldanix.views.pages.sysinfo;
using System.Xml.Serialization;

namespace formsview.views.pages.alerts {
    internal class EngineAlertControl : UserControl {
        /// <summary>
        /// Set only by the alert constructor; the run-test and device-information handlers read the
        /// device from it when clicked.
        /// </summary>
        private EngineAlert engineAlert;
        private IContainer components;
        private DoubleBufferedTableLayoutPanel tableLayoutPanel1;
        private DoubleBufferedTableLayoutPanel tableLayoutPanel2;
        private SmartLabel alertHeader;
        private PictureBox alertIcon;
        private SmartLabel alertMessage;
        private SmartLinkLabel deviceInformationLink;
        private DynamicPictureBox deviceInformationIcon;
        private static meldanix.helpers.externalinterfaces.MeldanixLog LOG = meldanix.helpers.externalinterfaces.MeldanixLog.GetLogger(typeof(EngineAlertControl));

        public EngineAlertControl() {
            InitializeComponent();

            alertHeader.SmartFont = new SmartFont(SmartFontStyle.Bold);
            alertHeader.SmartColor = AppSetting.COLOR_CPANEL_BODY_FORECOLOR.ColorValue;

            alertMessage.SmartColor = AppSetting.COLOR_CPANEL_BODY_FORECOLOR.ColorValue;
            deviceInformationLink.Text = MeldanixLocalization.GetString("deviceInformation");
            deviceInformationIcon.Image = ImageManagerBase<Image, ImageManagerFactory>.GetImage16("system_information");
            // Replaces the 80 set in InitializeComponent, so the icon starts at full size.
            deviceInformationIcon.PercentageInitial = 100;
        }

        /// <summary>
        /// Chains to the parameterless constructor so the designer controls and styling exist
        /// before they are filled from the alert.
        /// </summary>
        public EngineAlertControl(EngineAlert engineAlert) : this() {
            this.engineAlert = engineAlert;

            if (engineAlert.Alert.device() != null) {
                alertHeader.Text = engineAlert.Alert.device().name();
                alertIcon.Image = ImageManagerBase<Image, ImageManagerFactory>.GetImage48(engineAlert.Alert.device().deviceType().iconName());
                alertMessage.Text = engineAlert.Alert.message();

                // Only the link's visibility follows the device filter; the small icon beside it
                // stays visible.
                deviceInformationLink.Visible = new DevicePropFilterHelper(engineAlert.Alert.device()).DisplayDevice();
            } else {
                alertHeader.Text = engineAlert.Alert.message();
                alertIcon.Image = ImageManagerBase<Image, ImageManagerFactory>.GetImage48("warning");

                // With no device the message is already shown as the header, so the message row
                // and the device link and icon are hidden.
                alertMessage.Visible = false;
                deviceInformationLink.Visible = false;
                deviceInformationIcon.Visible = false;
            }

            // Tips of any other type are skipped and get no row.
            foreach (Tip tip in engineAlert.Tips) {
                if (tip.type().operatorEquals(TipType.APP_LAUNCHER_TIP())) {
                    // Each delegate captures its own local copy of the tip; the extended text is
                    // read only when the row is clicked.
                    Tip holder = tip;
                    AddTip(holder.text(), ImageManagerBase<Image, ImageManagerFactory>.GetImage32("tools"), delegate(object a, EventArgs b) { appLaunchLink(holder.extended_text()); });
                } else if (tip.type().operatorEquals(TipType.DEV_PROP_PAGE_LAUNCHER_TIP())) {
                    Tip holder = tip;
                    AddTip(holder.text(), ImageManagerBase<Image, ImageManagerFactory>.GetImage32("cp_DManager"), delegate(object a, EventArgs b) { devPropLink(holder.extended_text()); });
                }
            }

            if (engineAlert.Alert.device() != null && DeviceUtility.CanRunTests(engineAlert.Alert.device())) {
                //Context the Device Details Script to match what a regular test run would present.
                Device dev = engineAlert.Alert.device();
                Script scriptToRun = new Script();

                // The device holds the test cursor, and nextTest returns null after the last one,
                // so the script gets one TestRunSpec per test in device order.
                Test test = dev.firstTest();
                while (test != null) {
                    TestRunSpec testRunSpec = new TestRunSpec(dev, test);
                    scriptToRun.append(testRunSpec);
                    test = dev.nextTest();
                }

                scriptToRun.setDescription(dev.name());

                // May be null; runScriptLink uses the specification when present and falls back to
                // the script built here.
                ScriptSpecification scriptSpec = ScriptSpecificationCache.Instance.GetSpecificationByDevice(dev);

                // The script and specification are built once, at construction, not when the row
                // is clicked.
                AddTip(MeldanixLocalization.GetString("DevicePage.runtest"), ImageManagerBase<Image, ImageManagerFactory>.GetImage32("run_script"), delegate(object a, EventArgs b) { runScriptLink(scriptToRun, scriptSpec); });
            }
        }

        /// <summary>
        /// Builds a 250x45 panel holding the icon and a link label, with the same handler on both
        /// Click events. The post-increment of RowCount gives the current count as the row index:
        /// with the two designer rows, the first tip lands in row 2 and RowCount becomes 3.
        /// </summary>
        private void AddTip(string Title, Image icon, EventHandler Action) {
            DoubleBufferedTableLayoutPanel tipPanel = new DoubleBufferedTableLayoutPanel();
            DynamicPictureBox tipPictureBox = new DynamicPictureBox();
            SmartLinkLabel tipLabel = new SmartLinkLabel();

            tipPanel.Anchor = AnchorStyles.None;
            tipPanel.ColumnCount = 2;
            tipPanel.ColumnStyles.Add(new ColumnStyle());
            tipPanel.ColumnStyles.Add(new ColumnStyle());
            tipPanel.Controls.Add(tipPictureBox, 0, 0);
            tipPanel.Controls.Add(tipLabel, 1, 0);
            tipPanel.RowCount = 1;
            tipPanel.RowStyles.Add(new RowStyle());
            tipPanel.Size = new Size(250, 45);

            tipPictureBox.Anchor = AnchorStyles.None;
            tipPictureBox.Cursor = Cursors.Hand;
            tipPictureBox.Size = new Size(32, 32);

            tipLabel.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            tipLabel.AutoSize = false;
            tipLabel.AutoSizeVertical = true;
            tipLabel.Text = Title;

            tipPictureBox.Image = icon;

            tipPictureBox.Click += Action;
            tipLabel.Click += Action;

            tipLabel.ForeColor = AppSetting.COLOR_CPANEL_BODY_FORECOLOR.ColorValue;
            tipLabel.SmartColor = AppSetting.COLOR_CPANEL_BODY_LINKCOLOR.ColorValue;

            tableLayoutPanel1.Controls.Add(tipPanel, 0, tableLayoutPanel1.RowCount++);
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
        }

        private void appLaunchLink(string ToolString) {
            LOG.Info("appLaunchLink received tip = " + ToolString);

            // The tip's extended text is passed unchanged as the tool string.
            MainController.Instance.ActionManager.Execute(new meldanix.controllers.actions.utility.RunExternalToolAction(ToolString));
        }

        private void devPropLink(string ToolString) {
            LOG.Info("devPropLink received tip = " + ToolString);

            // ALERT_DEVICE_MANAGER turns the tip's extended text into the action to run.
            MainController.Instance.ActionManager.Execute(ExternalToolsUtility.ALERT_DEVICE_MANAGER(ToolString));
        }

        /// <summary>
        /// A specification wins over the built script; if both are null the click does nothing.
        /// </summary>
        private void runScriptLink(Script scriptToRun, ScriptSpecification scriptSpec) {
            if (scriptSpec != null) {
                MainController.Instance.ActionManager.Execute(new formsview.controllers.actions.pagenav.ShowScriptConfirmationPage(scriptSpec, engineAlert.Alert.device(), null));
            } else if (scriptToRun != null) {
                MainController.Instance.ActionManager.Execute(new formsview.controllers.actions.pagenav.ShowScriptConfirmationPage(scriptToRun, engineAlert.Alert.device(), null));
            }
        }

        private void deviceInformationLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            // Shown modally, so the call blocks until the dialog is closed.
            DeviceInfoDialog dlg = new DeviceInfoDialog(engineAlert.Alert.device());
            dlg.ShowDialog();
        }

        protected override void Dispose(bool disposing) {
            // Only the two table layout panels were created with the components container.
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out tableLayoutPanel1 as one column with the header panel and the message. The
        /// header panel has three columns and two rows: the icon spans both rows in column 0, the
        /// header spans columns 1 and 2 of row 0, and the info icon and link sit in row 1.
        /// </summary>
        private void InitializeComponent() {
            components = new Container();
            tableLayoutPanel1 = new DoubleBufferedTableLayoutPanel(components);
            tableLayoutPanel2 = new DoubleBufferedTableLayoutPanel(components);
            alertHeader = new SmartLabel();
            alertIcon = new PictureBox();
            deviceInformationLink = new SmartLinkLabel();
            alertMessage = new SmartLabel();
            deviceInformationIcon = new DynamicPictureBox();
            tableLayoutPanel1.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            ((ISupportInitialize)alertIcon).BeginInit();
            this.SuspendLayout();
            //
            // tableLayoutPanel1
            //
            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(tableLayoutPanel2, 0, 0);
            tableLayoutPanel1.Controls.Add(alertMessage, 0, 1);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.Size = new Size(445, 115);
            tableLayoutPanel1.TabIndex = 1;
            //
            // tableLayoutPanel2
            //
            tableLayoutPanel2.AutoSize = true;
            tableLayoutPanel2.ColumnCount = 3;
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel2.Controls.Add(alertHeader, 1, 0);
            tableLayoutPanel2.Controls.Add(alertIcon, 0, 0);
            tableLayoutPanel2.Controls.Add(deviceInformationLink, 2, 1);
            tableLayoutPanel2.Controls.Add(deviceInformationIcon, 1, 1);
            tableLayoutPanel2.Dock = DockStyle.Fill;
            tableLayoutPanel2.Location = new Point(3, 3);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 2;
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle());
            tableLayoutPanel2.Size = new Size(439, 54);
            tableLayoutPanel2.TabIndex = 2;
            //
            // alertHeader
            //
            alertHeader.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            alertHeader.ApplyDialogStyle = true;
            alertHeader.AutoSizeVertical = true;
            tableLayoutPanel2.SetColumnSpan(alertHeader, 2);
            alertHeader.Location = new Point(57, 9);
            alertHeader.Name = "alertHeader";
            alertHeader.Size = new Size(379, 13);
            alertHeader.TabIndex = 1;
            alertHeader.Text = "alertHeader";
            //
            // alertIcon
            //
            alertIcon.Anchor = AnchorStyles.Right;
            alertIcon.Location = new Point(3, 3);
            alertIcon.Name = "alertIcon";
            tableLayoutPanel2.SetRowSpan(alertIcon, 2);
            alertIcon.Size = new Size(48, 48);
            alertIcon.TabIndex = 0;
            alertIcon.TabStop = false;
            //
            // deviceInformationLink
            //
            deviceInformationLink.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            deviceInformationLink.ApplyDialogStyle = true;
            deviceInformationLink.AutoSizeVertical = true;
            deviceInformationLink.LinkBehavior = LinkBehavior.HoverUnderline;
            deviceInformationLink.Location = new Point(79, 36);
            deviceInformationLink.Name = "deviceInformationLink";
            deviceInformationLink.Size = new Size(357, 13);
            deviceInformationLink.TabIndex = 2;
            deviceInformationLink.TabStop = true;
            deviceInformationLink.Text = "deviceInformationLink";
            deviceInformationLink.LinkClicked += new LinkLabelLinkClickedEventHandler(deviceInformationLink_LinkClicked);
            //
            // alertMessage
            //
            alertMessage.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            alertMessage.ApplyDialogStyle = true;
            alertMessage.AutoSizeVertical = true;
            alertMessage.Location = new Point(3, 63);
            alertMessage.Margin = new Padding(3);
            alertMessage.Name = "alertMessage";
            alertMessage.Size = new Size(439, 13);
            alertMessage.TabIndex = 1;
            alertMessage.Text = "alertMessage";
            //
            // deviceInformationIcon
            //
            deviceInformationIcon.AnimationInterval = 25;
            deviceInformationIcon.BackColor = Color.Transparent;
            deviceInformationIcon.CurrentStep = 0;
            deviceInformationIcon.Image = null;
            deviceInformationIcon.Location = new Point(57, 35);
            deviceInformationIcon.Name = "deviceInformationIcon";
            deviceInformationIcon.PercentageFinal = 100D;
            deviceInformationIcon.PercentageInitial = 80D;
            deviceInformationIcon.PictureAlignment = PictureAlignments.Center;
            deviceInformationIcon.Size = new Size(16, 16);
            deviceInformationIcon.TabIndex = 3;
            deviceInformationIcon.Text = "dynamicPictureBox1";
            deviceInformationIcon.TimeToFinishAnimation = 0.2D;
            deviceInformationIcon.ToolTipText = "";
            //
            // EngineAlertControl
            //
            this.AutoScaleMode = AutoScaleMode.None;
            this.AutoSize = true;
            this.Controls.Add(tableLayoutPanel1);
            this.Name = "EngineAlertControl";
            this.Size = new Size(445, 115);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            tableLayoutPanel2.ResumeLayout(false);
            ((ISupportInitialize)alertIcon).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
