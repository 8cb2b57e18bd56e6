/*
 * Builds a hard-drive landing page as a single-column table. From top to bottom it stacks a
 * welcome text, a 20-pixel spacer, a scrolling list of testable drives, an internet-access
 * checkbox with a privacy link, and a row offering either installation or uninstall/launch of a
 * parent product. Each Add method appends a row to mainTable using RowCount++ as the next row
 * index, so the constructor must create the table before filling it, and the call order in
 * SetMainTableData fixes the row order. Each drive row keeps its Device in the Tag of its test
 * button and details link, and the click handlers read it back to start a one-pass script or open
 * the confirmation page. Registry values under the parent product's key decide which install row
 * is shown and which program ExitApplication starts before this application exits.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using asapi;

using meldanix.controllers;
using meldanix.controllers.actions.utility;
using meldanix.helpers;
using meldanix.models.properties;
using meldanix.models.script.conditionalscripts;
using meldanix.views.custom.controls;
using machInterface;

namespace formsview.views.pages.harddrive
{
    class HardDriveLandingPage : UserControl
    {
        /// <summary>
        /// mainTable is the only control added directly to this page; the other panels are kept as
        /// fields so HardDriveLandingPage_Resize can resize them after construction.
        /// </summary>
        private DoubleBufferedTableLayoutPanel mainTable;
        /// <summary>
        /// installOptions and leftSide are assigned by AddInstallOptions or AddUinstallOptions,
        /// whichever branch AddInstallationLinks picks, which is why the resize handler checks them
        /// for null.
        /// </summary>
        private DoubleBufferedTableLayoutPanel installOptions;
        private DoubleBufferedTableLayoutPanel leftSide;
        private DoubleBufferedPanel devicesScrollingPanel;
        private DoubleBufferedTableLayoutPanel devicesTable;
        private System.ComponentModel.IContainer components;

        public HardDriveLandingPage()
        {
            InitializeComponent();
            // The handler reads devicesScrollingPanel, devicesTable and mainTable, which only
            // exist once the two calls below have run.
            this.Resize += (HardDriveLandingPage_Resize);
            CreateMainTable();
            SetMainTableData();
        }

        #region MainTableBasicSetup
        private void CreateMainTable()
        {
            // The table is only configured here; SetMainTableData fills it and attaches it to this
            // control last.
            mainTable = new DoubleBufferedTableLayoutPanel();            
            mainTable.BackgroundImage = ImageManagerBase<Image, ImageManagerFactory>.GetImage("hdd\\hdd_test_watermark");
            mainTable.BackgroundImageLayout = ImageLayout.Center;
            mainTable.Padding = new System.Windows.Forms.Padding(20);
            mainTable.Dock = DockStyle.Fill;
            mainTable.BackColor = System.Drawing.Color.Transparent;
        }

        private void SetMainTableData()
        {
            // Resulting rows are 0 description (auto), 1 spacer (20 px), 2 drive list (100
            // percent), 3 checkbox, 4 privacy link and 5 install or uninstall panel. Reordering
            // these calls reorders the rows.
            AddDescription();
            AddBlankRow(20);
            AddDevices();
            AddOptOutCheckbox();
            AddInstallationLinks();
            // Added after every row exists, so the table joins the page fully populated.
            this.Controls.Add(mainTable);
        }      
        #endregion

        private void AddOptOutCheckbox()
        {
            //Checkbox
            SmartCheckBox optOutCheckBox = new SmartCheckBox();
            optOutCheckBox.Name = "optOutCheckBox";
            optOutCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // The localized text carries a {customerName} placeholder that is replaced here with a
            // fixed name.
            optOutCheckBox.Text = MeldanixLocalization.GetString("hdd.information.opt.out").Replace("{customerName}", "Evritra");
            optOutCheckBox.AutoSize = true;

            // When the setting has never been stored, internet access defaults to allowed: the
            // chained assignment writes true to InternetAccess.IsAllowed and checks the box with
            // that same value.
            if (UserSetting.ALLOW_INTERNET_ACCESS.Exists)
            {
                optOutCheckBox.Checked = InternetAccess.IsAllowed;
            }
            else
            {
                optOutCheckBox.Checked = InternetAccess.IsAllowed = true;
            }

            // Every toggle writes straight back to InternetAccess.IsAllowed, so the checkbox and
            // the setting stay in step from here on.
            optOutCheckBox.CheckedChanged += (a, b) =>
            {
                InternetAccess.IsAllowed = optOutCheckBox.Checked;
            };

            //Privacy Policy Link
            SmartLinkLabel privacyPolicyLink = new SmartLinkLabel();
            privacyPolicyLink.Text = MeldanixLocalization.GetString("PrivacyNotice.privacypolicy");
            privacyPolicyLink.Name = "privacyPolicyLink";
            privacyPolicyLink.AutoSize = true;
            privacyPolicyLink.LinkClicked += (a, b) =>
            {
                // The URL comes from the privacy notice dialog's helper and is opened as a
                // LaunchWebPage action through the action manager.
                MainController.Instance.ActionManager.Execute(new LaunchWebPage(meldanix.views.windows.dialogs.carecenter.PrivacyNotice.CreatePrivacyPageUrl()));                
            };

            //Adds Control
            mainTable.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            // RowCount++ uses the current count as the row index and then grows it, so the
            // checkbox and the link land in two consecutive new rows, each with its own AutoSize
            // style.
            mainTable.Controls.Add(optOutCheckBox, 0, mainTable.RowCount++);
            mainTable.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            mainTable.Controls.Add(privacyPolicyLink, 0, mainTable.RowCount++);
        }

        private void AddDescription()
        {
            SmartLabel desc = new SmartLabel();
            desc.Name = "testDescription";
            // Anchoring left and right plus vertical auto-size lets long welcome text wrap to the
            // table width while the row grows in height.
            desc.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            desc.AutoSizeVertical = true;
            desc.Text = MeldanixLocalization.GetString("LHDQT.Welcome");
            mainTable.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            mainTable.Controls.Add(desc, 0, mainTable.RowCount++);
        }

        private void AddBlankRow(int pixels)
        {
            // An empty fixed-height row is just a style plus a RowCount bump with no control; the
            // bump shifts the index that the next Add uses.
            mainTable.RowStyles.Add(new RowStyle(SizeType.Absolute, pixels));
            mainTable.RowCount += 1;
        }             

        /// <summary>
        /// Win32 predefined handle value for HKEY_LOCAL_MACHINE, passed to RegOpenKeyEx.
        /// </summary>
        private static UIntPtr HKEY_LOCAL_MACHINE = (UIntPtr)0x80000002u;
        /// <summary>
        /// Reads a string value from HKLM in the 64-bit registry view (KEY_WOW64_64KEY). It returns
        /// "" when the key cannot be opened, when the value is absent or has zero size, or when a
        /// call throws, so callers cannot tell failure from an empty value.
        /// </summary>
        private static string ExtractRegistryString(string keyName, string keyValue)
        {
            string returnString = "";
            IntPtr openedHKLM;
            UInt32 returnString_Size = 0;
            uint type;


            // Success is judged by the output handle alone: a zero handle means the key could not
            // be opened.
            Win32Interop.RegOpenKeyEx(HKEY_LOCAL_MACHINE, keyName, 0, Win32Interop.KEY_QUERY_VALUE | Win32Interop.KEY_WOW64_64KEY, out openedHKLM);
            if (openedHKLM == IntPtr.Zero)
            {
                return returnString;
            }

            try
            {
                // The first query passes a null buffer so only the required size is reported into
                // returnString_Size; a size of zero ends the read with "".
                Win32Interop.RegQueryValueEx(openedHKLM, keyValue, 0, out type, null, ref returnString_Size);
                if (returnString_Size == 0)
                {
                    return returnString;
                }
                // The second query reads the same value into a buffer sized from the first call.
                StringBuilder cpubrand_sb = new StringBuilder((int)returnString_Size);
                Win32Interop.RegQueryValueEx(openedHKLM, keyValue, 0, out type, cpubrand_sb, ref returnString_Size);
                returnString = cpubrand_sb.ToString();
            }
            catch (Exception)
            {
                // Any exception from the interop calls is reported as an empty string.
                returnString = "";
            }
            return returnString;
        }        

        private void AddInstallationLinks()
        {
            // Both values come from the parent product's registry key; a missing key yields two
            // empty strings and therefore the install branch.
            string customerID = ExtractRegistryString("SOFTWARE\\PelviMex\\PelviMex for Windows", "CustID");
            string startMenuShortcut = ExtractRegistryString("SOFTWARE\\PelviMex\\PelviMex for Windows", "StartMenuShortcut");

            // The uninstall/launch row is shown only when the customer ID equals a fixed uppercase
            // value and the Start menu shortcut text equals the localized parent product name. Any
            // other combination, including empty values, shows the install row.
            if (!string.IsNullOrEmpty(customerID)
                && customerID == "EVRITRA"
                && startMenuShortcut == MeldanixLocalization.GetString("Parent.product.name"))
            {
                AddUinstallOptions();
            }
            else
            {
                AddInstallOptions();
            }
        }

        private void AddInstallOptions()
        {
            // The install row puts a 64x64 toolbox image in column 0 and, in column 1, a nested
            // table holding the description and the download link.
            DynamicPictureBox imageBox = new DynamicPictureBox();
            imageBox.Name = "installPictureBox";
            imageBox.Image = ImageManagerBase<Image, ImageManagerFactory>.GetImage64("lst_toolbox");
            imageBox.Size = new System.Drawing.Size(64, 64);
            imageBox.TabStop = false;

            SmartLabel installDescription = new SmartLabel();
            installDescription.Name = "installDescription";
            // The description and link texts fill their ParentProductName parameter with the
            // localized parent product name.
            installDescription.Text = MeldanixLocalization.GetString("LHDQT.noLST", new Params("ParentProductName", MeldanixLocalization.GetString("Parent.product.name")));
            installDescription.AutoSize = true;
            installDescription.Dock = DockStyle.Fill;

            SmartLinkLabel installLink = new SmartLinkLabel();
            installLink.Text = MeldanixLocalization.GetString("LHDQT.install.fullproduct", new Params("ParentProductName", MeldanixLocalization.GetString("Parent.product.name")));
            installLink.Dock = DockStyle.Fill;
            installLink.AutoSize = true;
            string url = "http://web.diagnostics-suite.example/index.html";
            // The link opens a fixed download page through a LaunchWebPage action.
            installLink.LinkClicked += (a, b) => {
                MainController.Instance.ActionManager.Execute(new LaunchWebPage(url));
            };
            installOptions = new DoubleBufferedTableLayoutPanel();
            installOptions.Name = "install_options";
            installOptions.Dock = DockStyle.Fill;
            installOptions.AutoSize = true;

            leftSide = new DoubleBufferedTableLayoutPanel();
            leftSide.Name = "rightside";
            leftSide.Dock = DockStyle.Fill;
            leftSide.AutoSize = true;
            // Controls added without a cell position flow into the nested table's next free cells.
            leftSide.Controls.Add(installDescription);
            leftSide.Controls.Add(installLink);

            installOptions.Controls.Add(imageBox, 0, 0);
            installOptions.Controls.Add(leftSide, 1, 0);

            mainTable.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            mainTable.Controls.Add(installOptions, 0, mainTable.RowCount++);
        }

        private void AddUinstallOptions()
        {
            // Builds a command line by quoting the product's UninstallString and appending
            // -shutdown; a value of u.exe becomes "u.exe" -shutdown, quotes included.
            // Registry.GetValue returns the "" default for a missing value and null for a missing
            // key, and both concatenate as nothing, leaving an empty quoted path.
            string regValueUninstallExe = "\"";
            regValueUninstallExe += (string)Microsoft.Win32.Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\{3D289CAC-AD9F-45d9-9D36-524EB7B6C958}", "UninstallString", "");
            regValueUninstallExe += "\" -shutdown";

            DynamicPictureBox imageBox = new DynamicPictureBox();
            imageBox.Image = ImageManagerBase<Image, ImageManagerFactory>.GetImage64("lst_toolbox");
            imageBox.Size = new System.Drawing.Size(64, 64);
            imageBox.TabStop = false;

            SmartLabel installDescription = new SmartLabel();
            installDescription.Text = MeldanixLocalization.GetString("LHDQT.included", new Params("ParentProductName", MeldanixLocalization.GetString("Parent.product.name")));
            installDescription.AutoSize = true;
            installDescription.Dock = DockStyle.Fill;

            SmartLinkLabel uninstallLink = new SmartLinkLabel();
            uninstallLink.Text = MeldanixLocalization.GetString("LHDQT.uninstall");
            uninstallLink.Dock = DockStyle.Fill;
            uninstallLink.AutoSize = true;
            // The command line built above is captured once and run as an external tool on click;
            // it is not re-read from the registry.
            uninstallLink.LinkClicked += (a,b)=> {
                MainController.Instance.ActionManager.Execute(new RunExternalToolAction(regValueUninstallExe));
            };

            SmartLinkLabel launchLink = new SmartLinkLabel();
            launchLink.Text = MeldanixLocalization.GetString("LHDQT.launch.fullversion", new Params("ParentProductName", MeldanixLocalization.GetString("Parent.product.name")));
            launchLink.Dock = DockStyle.Fill;
            launchLink.AutoSize = true;
            // Launching the full version goes through ExitApplication, which starts the other
            // program and then exits this one.
            launchLink.LinkClicked += (a,b)=> {
                ExitApplication();               
            };
            
            // Reuses the installOptions and leftSide fields of the install branch, so a page holds
            // only one of the two panels.
            installOptions = new DoubleBufferedTableLayoutPanel();
            installOptions.Name = "uninstall_options";
            installOptions.AutoSize = true;
            installOptions.Dock = DockStyle.Fill;

            leftSide = new DoubleBufferedTableLayoutPanel();
            leftSide.Name = "rightside";
            leftSide.Dock = DockStyle.Fill;
            leftSide.AutoSize = true;
            leftSide.Controls.Add(installDescription);
            leftSide.Controls.Add(uninstallLink);
            leftSide.Controls.Add(launchLink);


            installOptions.Controls.Add(imageBox,0,0);
            installOptions.Controls.Add(leftSide,1,0);
            
            mainTable.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            mainTable.Controls.Add(installOptions,0,mainTable.RowCount++);
        }

        private void ExitApplication()
        {
            // The asapi connection is closed before the other program is started and before this
            // application exits.
            asapi.asapicsharp.closeConnection(true);

            string progRoot = ExtractRegistryString("SOFTWARE\\PelviMex\\PelviMex for Windows", "ProgRoot");
            // Executable lookup tries the default launcher name under ProgRoot first. If that file
            // is missing, it tries the ProgExe value; if that is empty or also missing, it uses
            // the ProgFileName value without an existence check.
            string progExe = "pcdlauncher.exe";

            if (!System.IO.File.Exists(progRoot + "\\" + progExe))
            {
                progExe = ExtractRegistryString("SOFTWARE\\PelviMex\\PelviMex for Windows", "ProgExe");
                if (string.IsNullOrEmpty(progExe)
                    || !System.IO.File.Exists(progRoot + "\\" + progExe))
                {
                    progExe = ExtractRegistryString("SOFTWARE\\PelviMex\\PelviMex for Windows", "ProgFileName");
                }
            }

            // The chosen program is run with the -dmic argument, and ProgRoot is passed alongside.
            RunExternalToolAction reta = new RunExternalToolAction(progRoot + "\\" + progExe, "-dmic", progRoot, false, true);

            MainController.Instance.ActionManager.Execute(reta);
            // ExitAction is executed after the launch action, so the other program is requested
            // before this one shuts down.
            MainController.Instance.ActionManager.Execute(new meldanix.controllers.actions.utility.ExitAction(false));
        }        

        #region PrepareButtonLayout
        /// <summary>
        /// Appends the TotalCapacity property when present: a device named Disk with capacity text
        /// 500 GB shows as "Disk - 500 GB". Without the property, only the name is shown.
        /// </summary>
        private string GetDeviceNameForDevice(Device d)
        {
            string name = d.name();
            DeviceProperty prop = d.property("TotalCapacity");
            if (prop != null)
            {
                name += " - " + prop.value().toString();
            }

            return name;
        }

        /// <summary>
        /// Returns the property value as text, or "" when the device lacks that property, which
        /// lets callers chain fallbacks with IsNullOrEmpty.
        /// </summary>
        private string GetPropertyValue(Device d, string propertyKey)
        {
            string value = "";
            DeviceProperty prop = d.property(propertyKey);
            if (prop != null)
            {
                value = prop.value().toString();
            }
            return value;
        }

        private void AddDevices()
        {
            // The drive list sits in an auto-scrolling panel that fills the 100-percent row, with
            // an auto-sized table docked to its top.
            devicesScrollingPanel = new DoubleBufferedPanel();
            devicesScrollingPanel.AutoScroll = true;
            devicesScrollingPanel.Margin = new Padding(0);
            devicesScrollingPanel.Dock = DockStyle.Fill;

            devicesTable = new DoubleBufferedTableLayoutPanel();            
            devicesTable.Dock = DockStyle.Top;
            devicesTable.BackColor = System.Drawing.Color.Transparent;
            devicesTable.AutoSize = true;
            devicesTable.Margin = new Padding(0);

            // iter is a cursor that iterateDevices advances on each call with the HardDrive
            // capability; the loop ends when it returns null.
            uint iter = 0;
            Device d;
            while ((d = asapi.asapicsharp.iterateDevices(ref iter, DeviceCapability.HardDrive())) != null)
            {
                Device dd = new Device(d); // Copy the device
                
                // Drives skipped here get no row; if none qualify, the scrolling panel holds an
                // empty table.
                if (dd.firstTest() == null) //no test at this time
                    continue;

                SmartButton testButton = new SmartButton();
                testButton.Text = MeldanixLocalization.GetString("AbstractTestConfirmationPage.test");
                testButton.Click += btnTest_Click;
                // The copied device rides in Tag so btnTest_Click can recover it from the sender.
                testButton.Tag = dd;
                testButton.AutoSizeMode = AutoSizeMode.GrowOnly;
                testButton.AutoSize = true;
                
                SmartLabel deviceName = new SmartLabel();
                deviceName.AutoSize = true;
                deviceName.Dock = DockStyle.Fill;
                deviceName.Text = GetDeviceNameForDevice(dd);
                deviceName.Padding = new Padding(0);
                deviceName.Margin = new Padding(0);

                SmartLabel deviceSerial = new SmartLabel();
                deviceSerial.AutoSize = true;
                deviceSerial.Dock = DockStyle.Fill;
                // Serial lookup falls back from ATASerialNumber to SCSIVPDUnitSerial to
                // SerialNumber. The label always shows the localized prefix, followed by an empty
                // serial when none is found.
                string serialNumber = GetPropertyValue(dd, "ATASerialNumber");
                if (string.IsNullOrEmpty(serialNumber))
                {
                    serialNumber = GetPropertyValue(dd, "SCSIVPDUnitSerial");
                    if (string.IsNullOrEmpty(serialNumber))
                    {
                        serialNumber = GetPropertyValue(dd, "SerialNumber");
                    }
                }
                if (string.IsNullOrEmpty(serialNumber))
                {
                    serialNumber = "";
                }
                deviceSerial.Text = MeldanixLocalization.GetString("SysinfoBand.SerialNumber") + ": " + serialNumber;
                deviceSerial.Padding = new Padding(0);
                deviceSerial.Margin = new Padding(0);

                SmartLinkLabel testDetails = new SmartLinkLabel();
                testDetails.Text = MeldanixLocalization.GetString("LHDQT.test.details");
                testDetails.Dock = DockStyle.Fill;
                testDetails.AutoSize = true;
                testDetails.Padding = new Padding(0);
                testDetails.Margin = new Padding(0);
                testDetails.Tag = dd;
                testDetails.LinkClicked += new LinkLabelLinkClickedEventHandler(testDetails_LinkClicked);

                SmartLinkLabel deviceInfoLink = new SmartLinkLabel();
                deviceInfoLink.Text = MeldanixLocalization.GetString("LHDQT.deviceinfo");
                deviceInfoLink.Dock = DockStyle.Fill;
                deviceInfoLink.AutoSize = true;
                deviceInfoLink.Padding = new Padding(0);
                deviceInfoLink.Margin = new Padding(0);
                // The lambda captures this iteration's dd, so each link opens a modal info dialog
                // for its own drive.
                deviceInfoLink.LinkClicked += (a, b) =>
                    {
                        var formToShow = new meldanix.views.pages.sysinfo.DeviceInfoDialog(dd);
                        formToShow.ShowDialog();
                    };


                // holderPanel puts the test button in column 0 and, in column 1, a three-row side
                // table holding name, serial and a strip with the details and device info links.
                DoubleBufferedTableLayoutPanel holderPanel = new DoubleBufferedTableLayoutPanel();
                holderPanel.Dock = DockStyle.Fill;
                holderPanel.AutoSize = true;
                holderPanel.Controls.Add(testButton, 0, 0);


                DoubleBufferedTableLayoutPanel side = new DoubleBufferedTableLayoutPanel();
                side.Dock = DockStyle.Fill;
                side.AutoSize = true;
                side.Padding = new Padding(0);
                side.Margin = new Padding(0);
                side.RowCount = 3;
                holderPanel.Controls.Add(side, 1, 0);

                DoubleBufferedTableLayoutPanel bottomButtons = new DoubleBufferedTableLayoutPanel();
                bottomButtons.AutoSize = true;
                bottomButtons.Dock = DockStyle.Fill;
                bottomButtons.Padding = new Padding(0);
                bottomButtons.Margin = new Padding(0);
                bottomButtons.Controls.Add(testDetails, 0, 0);
                bottomButtons.Controls.Add(deviceInfoLink, 1, 0);                

                side.Controls.Add(deviceName, 0, 0);
                side.Controls.Add(deviceSerial, 0, 1);
                side.Controls.Add(bottomButtons, 0, 2);
                
                // The 20-pixel bottom padding separates consecutive drive rows.
                holderPanel.Padding = new Padding(3, 3, 3, 20);
                
                devicesTable.RowStyles.Add(new RowStyle(SizeType.AutoSize));
                devicesTable.Controls.Add(holderPanel, 0, devicesTable.RowCount++);
            }

            devicesScrollingPanel.Controls.Add(devicesTable);
            // This is set after the loop so the scroll range covers every drive row that was
            // added.
            devicesScrollingPanel.AutoScrollMinSize = devicesTable.PreferredSize;

            // A 100-percent style gives this row all the height left after the auto-sized and
            // fixed rows.
            mainTable.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
            mainTable.Controls.Add(devicesScrollingPanel, 0, mainTable.RowCount++);
        }

        private void testDetails_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Recovers the Device stored in the link's Tag; when the cache has no script
            // specification for it, the click does nothing.
            Device dd = (Device)((SmartLinkLabel)sender).Tag;
            ScriptSpecification scriptSpecificationForDevice = ScriptSpecificationCache.Instance.GetSpecificationByDevice(dd);
            if(scriptSpecificationForDevice != null)
                MainController.Instance.ActionManager.Execute(new formsview.controllers.actions.pagenav.ShowScriptConfirmationPage(scriptSpecificationForDevice, dd));
        }

        /// <summary>
        /// Tests that use the config/ui files, a scriptconfirmation dialog is thus shown. 
        /// From this landing page, there's no confirmation dialog displayed. In this scenario we're taking the list of tests from the confirmation page, 
        /// and generating a script from that. 
        /// </summary>
        public void btnTest_Click(object sender, EventArgs e)
        {
            Device d = (Device)((SmartButton)sender).Tag;


            // A fresh one-pass script is filled from the script that ScriptSpecificationControl
            // builds for the drive's specification. Its name, description, both halt-on lists and
            // every test run spec are copied in index order.
            Script script = new Script();
            script.setPasses(1);
            formsview.views.pages.testing.scriptconfirmation.ScriptSpecificationControl control = new formsview.views.pages.testing.scriptconfirmation.ScriptSpecificationControl(ScriptSpecificationCache.Instance.GetSpecificationByDevice(d), d);
            script.setDescription(control.Script.description());
            script.setName(control.Script.name());
            for (uint i = 0; i < control.Script.haltOnResultCount(); i++)
            {
                script.addHaltOnResult(control.Script.haltOnResultAtIndex(i));
            }
            for (uint i = 0; i < control.Script.haltOnAllResultsExceptCount(); i++)
            {
                script.addHaltOnAllResultsExcept(control.Script.haltOnAllResultsExceptAtIndex(i));
            }
            for (uint i = 0; i < control.Script.testRunSpecCount(); i++)
            {
                script.append(control.Script.testRunSpecAtIndex(i));
            }
            
            // The copied script and its device are wrapped in one container and handed to the
            // running page.
            MainController.Instance.ActionManager.Execute(new formsview.controllers.actions.pagenav.ShowScriptRunningPage(new meldanix.models.script.UIScriptContainer(script,d)));
        }

        #endregion//AddButtonLayout        

        #region ResizeScrollingDevices
        private void HardDriveLandingPage_Resize(object sender, EventArgs e)
        {
            // Toggling AutoScroll off and back on forces the panel to re-evaluate its scroll bars
            // after the size change.
            devicesScrollingPanel.AutoScroll = false;
            devicesScrollingPanel.AutoScroll = true;

            devicesTable.Dock = DockStyle.Top;
            // The device table follows the scrolling panel's width, and each drive row is then
            // stretched to that width.
            devicesTable.Width = devicesScrollingPanel.Width;
            foreach (Control subElem in devicesTable.Controls)
            {
                subElem.Width = devicesTable.Width;
            }

            // if its null, then we didnt need the panel
            if (installOptions != null)
            {
                // if the table changes, its the parent thats dynamic
                installOptions.Dock = DockStyle.Fill;
                installOptions.Width = mainTable.Width;
            }

            if (leftSide != null)
            {
                leftSide.Dock = DockStyle.Fill;
            }
        }

        #endregion


        /// <summary>
        /// Disposes the designer components container when disposing; the base UserControl handles
        /// its child controls.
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
        /// Designer setup only disables automatic scaling and names the control; the page content
        /// is built in code by the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // HardDriveLandingPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "HardDriveLandingPage";
            this.ResumeLayout(false);
            this.PerformLayout();
        }        
    }
}
