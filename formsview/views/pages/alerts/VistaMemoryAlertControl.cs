/*
 * Shows a memory-diagnostic alert as a card: a header with the event's date and a memory icon, and
 * a link that opens the memory test's running page. The alert constructor calls
 * hasAndGetDeviceAndScript, which stores the first memory device and its script in fields. The
 * link's click handler later reads those fields. When no usable device or script is found, the
 * link is disabled and shows a no-devices text instead.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using asapi;
using DateTime = System.DateTime;

using formsview.controllers.actions.pagenav;
using formsview.views.pages.testing.scriptconfirmation;
using meldanix;
using meldanix.controllers;
using meldanix.helpers.externalinterfaces;
using meldanix.models.alerts;
using meldanix.models.properties;
using meldanix.models.script;
using meldanix.models.script.conditionalscripts;
using meldanix.views.custom.controls;
using meldanix.views.custom.utilities;

namespace formsview.views.pages.alerts
{
    internal partial class VistaMemoryAlertControl : UserControl
    {
        private static readonly MeldanixLog LOG = MeldanixLog.GetLogger(typeof(VistaMemoryAlertControl));

        private VistaMemoryAlert vistaMemoryAlert;

        /// <summary>
        /// Both are filled by hasAndGetDeviceAndScript and read by alertLinkLabel_Click.
        /// </summary>
        private Device device;
        private Script script;

        public VistaMemoryAlertControl()
        {
            this.InitializeComponent();

            this.alertHeader.SmartFont = new SmartFont(SmartFontStyle.max_pull_bold_10);

            this.alertHeader.SmartColor = AppSetting.COLOR_CPANEL_BODY_FORECOLOR.ColorValue;
            this.alertMessage.SmartColor = AppSetting.COLOR_CPANEL_BODY_FORECOLOR.ColorValue;

            this.alertLinkLabel.ForeColor = AppSetting.COLOR_CPANEL_BODY_FORECOLOR.ColorValue;
            this.alertLinkLabel.SmartColor = AppSetting.COLOR_CPANEL_BODY_LINKCOLOR.ColorValue;
        }

        /// <summary>
        /// Chaining to this() builds the designer controls and applies fonts and colors before any
        /// text or image is set on them.
        /// </summary>
        public VistaMemoryAlertControl(VistaMemoryAlert vistaMemoryAlert) : this()
        {
            this.vistaMemoryAlert = vistaMemoryAlert;

            DateTime date = getDateTimeFromEventDateTime(vistaMemoryAlert.MemoryDiagnosticEvent.dateTime());
            this.alertHeader.Text = String.Format(MeldanixLocalization.GetString("alert.VistaMemory.message"), date.ToLongDateString());
            this.alertIcon.Image = ImageManagerFactory.GetImage48(DeviceCapability.Memory().iconName());

            // Only the header and the link row are shown, so the message label stays hidden.
            this.alertMessage.Visible = false;

            if (this.hasAndGetDeviceAndScript())
            {
                this.alertLinkLabel.Text = MeldanixLocalization.GetString("AbstractDevicePage.runTest");

                this.alertLinkImage.Image = ImageManagerFactory.GetImage32(DeviceCapability.Memory().iconName());
            }
            else
            {
                // Hiding the image and disabling the label keeps either click target from running
                // the handler when no device or script was found.
                this.alertLinkImage.Visible = false;
                this.alertLinkLabel.Enabled = false;
                this.alertLinkLabel.Text = MeldanixLocalization.GetString("AbstractTestConfirmationPage.noDevices");
            }
        }

        /// <summary>
        /// Returns true only when a hardware device of the memory type exists and its script has at
        /// least one test run spec. As a side effect it sets the device field, and the script field
        /// when a specification control is built.
        /// </summary>
        private bool hasAndGetDeviceAndScript()
        {
            this.device = null;

            DeviceList hardwareDevices = MainController.Instance.EnumerationManager.GetHardwareDevices();

            foreach (Device deviceCheck in hardwareDevices)
            {
                if (deviceCheck.deviceType().operatorEquals(DeviceCapability.Memory()))
                {
                    this.device = deviceCheck;
                    break;
                }
            }

            // Returning here leaves the script field as it was.
            if (this.device == null) return false;

            // get the memory test
            ScriptSpecificationControl specificationControl = new ScriptSpecificationControl(ScriptSpecificationCache.Instance.GetSpecificationByDevice(this.device), this.device);
            if (specificationControl != null)
            {
                this.script = specificationControl.Script;

                // Zero test runs counts as no test, even though the script field has already been
                // assigned.
                if (this.script.testRunSpecCount() <= 0)
                    return false;
            }
            else
            {
                LOG.Error("Conditional Script by device could not be found.(" + this.device.toString() + ")");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Both the link image and the link label use this handler.
        /// </summary>
        private void alertLinkLabel_Click(object sender, EventArgs e)
        {
            MainController.Instance.ActionManager.Execute(new ShowScriptRunningPage((new UIScriptContainer(this.script, this.device, null))));
        }

        /// <summary>
        /// Each component is cast to int. The DateTime constructor throws
        /// ArgumentOutOfRangeException if any component is out of range.
        /// </summary>
        private DateTime getDateTimeFromEventDateTime(EventDateTime edt)
        {
            return new DateTime((int)edt.year(), (int)edt.month(), (int)edt.day(), (int)edt.hour(), (int)edt.minute(), (int)edt.second());
        }
    }
}
