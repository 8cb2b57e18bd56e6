/*
 * Shows one device as a clickable tile with its icon, type, name and links to run its tests, view
 * its details or launch a troubleshooter. Both data constructors gather a script and a cached
 * specification for the device and then call InitControl. InitControl fills the labels, picks the
 * icon and disables the run link when the device cannot run tests. The icon and the run link share
 * GoToScriptConfirmationPage, which prefers the cached specification over the script. Hovering the
 * icon or the upper two links grows the icon, and leaving shrinks it.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using asapi;
using meldanix.controllers;
using formsview.controllers.actions.pagenav;
using meldanix.views.custom.utilities;
using meldanix.views.pages.device;
using meldanix.models.properties;
using meldanix.helpers.externalinterfaces;
using meldanix.models.device;
using meldanix.models.script.conditionalscripts;
using meldanix.controllers.actions.utility;
using meldanix.views.custom.controls;
using meldanix.views.page;
using System.Drawing.Drawing2D;
using meldanix.views.custom;
using meldanix.views.pages.sysinfo;
using PelviMex.Actions;

namespace formsview.views.pages.device
{
	internal partial class DeviceControl : UserControl, IDevicePageControl
	{
        /// <summary>
        /// Gates the troubleshooter lookup in InitControl. When it is false, Tag stays unset and
        /// the link is hidden.
        /// </summary>
        private bool allowTroubleshoot;
        private asapi.Script scriptToRun;
        private string iconName;
        private asapi.Device device;
        /// <summary>
        /// When present, this specification is used on click instead of scriptToRun and may also
        /// supply the icon name.
        /// </summary>
        private ScriptSpecification scriptSpec;
        private static MeldanixLog LOG = MeldanixLog.GetLogger(typeof(DeviceControl));

        public DeviceControl()
        {
            InitializeComponent();
            this.deviceType.SmartFont = new SmartFont(SmartFontStyle.Title);
        }

        /// <summary>
        /// The specification must be fetched before InitControl, because GetIconName reads it.
        /// </summary>
        public DeviceControl(DeviceNode nodeElement) : this()
        {
            this.device = nodeElement.device();
            this.scriptToRun = nodeElement.script();
            this.scriptToRun.setDescription(this.device.name());
            this.device.property("");
            this.LocalizeStrings();
			scriptSpec = ScriptSpecificationCache.Instance.GetSpecificationByDevice(device);
            this.InitControl();
        }

		public DeviceControl(asapi.Device device) : this()
        {
			this.device = device;
            
            // Walks the device's test cursor from firstTest until nextTest returns null, appending
            // one run spec per test. For three tests it appends three specs, and a device with no
            // tests gets an empty script.
            asapi.Script s = new asapi.Script();
            asapi.Test t = device.firstTest();

            while (t != null)
            {
                asapi.TestRunSpec specForScript = new TestRunSpec(device, t);
                s.append(specForScript);
                t = device.nextTest();
            }
			this.scriptToRun = s;

            this.scriptToRun.setDescription(device.name());

            this.scriptSpec = ScriptSpecificationCache.Instance.GetSpecificationByDevice(device);
            this.LocalizeStrings();
			this.InitControl();
		}

        private void LocalizeStrings()
        {
            runTestLink.Text = MeldanixLocalization.GetString("AbstractDevicePage.runTest");
            deviceInformationLink.Text = MeldanixLocalization.GetString("deviceInformation");
        }

        private void InitControl()
        {
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.Name = this.device.description();

            deviceName.Text = this.device.name();
            this.deviceType.Text = this.device.description();

            this.iconName = this.GetIconName(this.device);
            this.categoryImage.Image = ImageManager.GetImage48(this.iconName);

            if (!DeviceUtility.CanRunTests(this.device))
                this.NonFunctionalDevice(this.device);


            this.deviceInformationLink.Visible = new DevicePropFilterHelper(device).DisplayDevice();

            // The helper's result is kept in Tag and later cast to string as the tool to launch. A
            // null result hides the link.
            if (allowTroubleshoot)
                troubleshootLink.Tag = new DeviceTroubleshooterHelper().DisplayTroubleshooter(device);
            this.troubleshootLink.Visible = (troubleshootLink.Tag != null);
        }

        /// <summary>
        /// Turns the run link into a red, disabled status message from DeviceUtility. The icon only
        /// gets a no-entry cursor and still raises Click.
        /// </summary>
        private void NonFunctionalDevice(asapi.Device d)
        {
            this.categoryImage.Cursor = Cursors.No;
            this.runTestLink.SmartFont = new SmartFont(SmartFontStyle.Title);
            this.runTestLink.Cursor = Cursors.No;
            this.runTestLink.Enabled = false;
            this.runTestLink.DisabledLinkColor = System.Drawing.Color.Red;
            runTestLink.Text = DeviceUtility.DeviceStatus(d);
        }

        private void GoToScriptConfirmationPage()
        {
            // Checked again here because the icon stays clickable for devices that cannot run
            // tests.
            if (!DeviceUtility.CanRunTests(this.device))
            {
                return;
            }

            if (this.scriptSpec != null)
            {
				MainController.Instance.ActionManager.Execute(new ShowScriptConfirmationPage(this.scriptSpec, this.device, null));
            }
            else
            {
                MainController.Instance.ActionManager.Execute(new ShowScriptConfirmationPage(this.scriptToRun, this.device, null));
            }
        }

        private void runTestLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
            GoToScriptConfirmationPage();
		}

        private void deviceInformationLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            DeviceInfoDialog d = new DeviceInfoDialog(this.device);
            d.ShowDialog();
        }

        private void categoryImage_Click(object sender, EventArgs e)
        {
            this.GoToScriptConfirmationPage();
        }

        private void DeviceControl_MouseEnter(object sender, EventArgs e)
        {
            this.categoryImage.StartGrow();
        }

        private void DeviceControl_MouseLeave(object sender, EventArgs e)
        {
            this.categoryImage.StartShrink();
        }

        /// <summary>
        /// Starts with the device type's icon and swaps in the default-printer icon for a printer
        /// whose IsDefaultPrinter property is true. A specification's own icon name overrides both,
        /// so a default printer with such a specification shows the specification's icon.
        /// </summary>
        private string GetIconName(asapi.Device device)
        {
            string iconName = device.deviceType().iconName();
            if (device.deviceType().operatorEquals(DeviceCapability.Printer()))
            {
                DeviceProperty d = device.property("IsDefaultPrinter");
                if (d != null && d.value().toBool())
                {
                    iconName = DeviceCapability.DefaultPrinter().iconName();
                }
            }

            if (this.scriptSpec != null && scriptSpec.IconName != null)
            {
                iconName = scriptSpec.IconName;
            }

            return iconName;
        }

        private void troubleshootLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // i know it's on the form, but just validate.
            if (this.troubleshootLink.Visible)
            {
                MainController.Instance.ActionManager.Execute(new RunExternalToolAction((string)this.troubleshootLink.Tag));
            }
        }
	}
}
