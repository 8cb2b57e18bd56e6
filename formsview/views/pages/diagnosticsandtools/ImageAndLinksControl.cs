/*
 * Builds one category tile for the diagnostics pages: an image, a bold title and a vertical list
 * of link labels, each carrying an IAction. GetImageAndLinkControlOfType creates a blank tile and
 * fills it according to the requested Type. It calls AddSmartActionLink once per link, so links
 * appear top to bottom in call order. For the hard-drive tile it first probes the attached drives
 * to pick which test action to offer, if any. Clicking a link hands the action stored in its Tag
 * to the main controller's action manager.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using meldanix.controllers;
using PelviMex.Actions;
using meldanix.controllers.actions.utility;
using formsview.controllers.actions.pagenav;
using meldanix.models.externaltools;
using meldanix.models.properties;
using meldanix.views.custom.controls;
using meldanix.views.custom.utilities;
using asapicsharp = asapi.asapicsharp;
using DeviceCapability = asapi.DeviceCapability;

namespace formsview.views.pages.diagnosticsandtools
{
    internal partial class ImageAndLinksControl : UserControl
    {
        public enum Type
        {
            HardDrive,
            TestHardware,
            Reports,
            Help,
            Troubleshooting,
            AdditionalTools
        }

        /// <summary>
        /// Chooses the action behind the hard-drive test link from the drives found. It returns
        /// null when iteration yields no drive and a device page when a second call yields another
        /// drive. Otherwise it returns a script confirmation page for the single drive.
        /// </summary>
        private static IAction GetAppropriateTestHardDriveAction()
        {
            // The token is passed by ref to both calls, so the second call gets whatever value the
            // first left in it rather than 0.
            uint token = 0;
            asapi.Device device = asapicsharp.iterateDevices(ref token, DeviceCapability.HardDrive());
            if (device == null)
            {
                // Null tells the caller to leave the test link out of the tile.
                return null;
            }

            //Is there more than one hard drive?
            if (asapicsharp.iterateDevices(ref token, DeviceCapability.HardDrive()) != null)
            {
                return new ShowDevicePage(DeviceCapability.HardDrive());
            }

            //Is the specification cached?
            meldanix.models.script.conditionalscripts.ScriptSpecification specification = meldanix.models.script.conditionalscripts.ScriptSpecificationCache.Instance.GetSpecificationByDevice(device);
            // A cached specification for this device is used as is; the script built below only
            // covers the case where none is cached.
            if (specification != null)
            {
                return new ShowScriptConfirmationPage(specification, device, null);
            }

            //Make a specification from all the tests for this device
            asapi.Script script = new asapi.Script();
            // Walks the device's tests with firstTest/nextTest until null, appending one
            // TestRunSpec per test in that order; a device with no tests yields an empty script.
            asapi.Test test = device.firstTest();
            while (test != null)
            {
                script.append(new asapi.TestRunSpec(device, test));
                test = device.nextTest();
            }
            return new ShowScriptConfirmationPage(script, device, null);
        }

        /// <summary>
        /// Returns a new tile on each call; a Type value with no case here comes back with no
        /// image, no links and the designer's placeholder title.
        /// </summary>
        public static ImageAndLinksControl GetImageAndLinkControlOfType(Type type)
        {
            ImageAndLinksControl control = new ImageAndLinksControl();

            switch (type)
            {
                case Type.AdditionalTools:
                    {
                        control.Image = ImageManagerFactory.GetImage("tools\\tools_additional_tools");
                        control.Title = MeldanixLocalization.GetString("Diagntools.category.tools");

                        control.AddSmartActionLink(MeldanixLocalization.GetString("Diagntools.category.tools.devmanager"), ExternalToolsUtility.DEVICE_MANAGER);
                        control.AddSmartActionLink(MeldanixLocalization.GetString("Diagntools.category.tools.ctrlpanel"), ExternalToolsUtility.CONTROL_PANEL);
                        control.AddSmartActionLink(MeldanixLocalization.GetString("Diagntools.category.morelink"), new ShowMoreAdditionalToolsPage());
                    }
                    break;
                case Type.HardDrive:
                    {
                        control.Image = ImageManagerFactory.GetImage("tools\\tools_manage_hard_drive");
                        control.Title = MeldanixLocalization.GetString("Diagntools.category.hd.title");

                        control.AddSmartActionLink(MeldanixLocalization.GetString("DriveSpaceTool.title"), new ShowDiskUtilityAppPage());

                        // The drives are probed each time a hard-drive tile is built; when this is
                        // null the tile shows only the disk-space and defragmentation links.
                        IAction hardDriveTest = GetAppropriateTestHardDriveAction();
                        if (hardDriveTest != null)
                        {
                            control.AddSmartActionLink(MeldanixLocalization.GetString("Diagntools.category.hd.test"), hardDriveTest);
                        }

                        control.AddSmartActionLink(MeldanixLocalization.GetString("Diagntools.category.hd.defrag"), ExternalToolsUtility.DiskDefragmentationGui);
                    }
                    break;
                case Type.Help:
                    {
                        control.Image = ImageManagerFactory.GetImage("tools\\tools_help");
                        control.Title = MeldanixLocalization.GetString("Diagntools.category.help");

                        control.AddSmartActionLink(MeldanixLocalization.GetString("Diagntools.category.help.forum"), new RunExternalToolAction(AppSetting.URL_FORUMS.StringValue));
                        control.AddSmartActionLink(MeldanixLocalization.GetString("Diagntools.category.help.support"), new RunExternalToolAction(AppSetting.URL_SUPPORT_AND_DOWNLOADS.StringValue));
                        control.AddSmartActionLink(MeldanixLocalization.GetString("Diagntools.category.morelink"), new ShowMoreHelpPage());
                    }
                    break;
                case Type.Reports:
                    {
                        control.Image = ImageManagerFactory.GetImage("tools\\tools_reports");
                        control.Title = MeldanixLocalization.GetString("Diagntools.category.reports");

                        control.AddSmartActionLink(MeldanixLocalization.GetString("Diagntools.category.reports.sysinfo"), new ShowSystemInformationPage());
                        control.AddSmartActionLink(MeldanixLocalization.GetString("Diagntools.category.reports.history"), new ShowScanHistoryReportPage());
                        control.AddSmartActionLink(MeldanixLocalization.GetString("Diagntools.category.reports.performance"), new ShowPerformanceAndConfigurationHistoryPage());
                        control.AddSmartActionLink(MeldanixLocalization.GetString("Diagntools.category.reports.critical.update.history"), new ShowCriticalMessageUpdateHistoryPage());
                    }
                    break;
                case Type.TestHardware:
                    {
                        control.Image = ImageManagerFactory.GetImage("tools\\tools_test_hardware");
                        control.Title = MeldanixLocalization.GetString("Diagntools.category.hardware");

                        control.AddSmartActionLink(MeldanixLocalization.GetString("Diagntools.category.hardware.test"), new ShowDiagnosticPage());

                        // The bootable-media link appears only when the main page style setting is
                        // Consumer; otherwise the tile has two links.
                        if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.Consumer)
                        {
                            control.AddSmartActionLink(MeldanixLocalization.GetString("CUIWindow.bootableDiagnosticCD"), new LaunchWebPage(AppSetting.CREATE_BOOTABLE_MEDIA_LINK.StringValue));
                        }

                        control.AddSmartActionLink(MeldanixLocalization.GetString("Diagntools.category.hardware.scenarios"), new ShowCareCenterRunScriptPage());
                    }
                    break;
                case Type.Troubleshooting:
                    {
                        control.Image = ImageManagerFactory.GetImage("tools\\tools_troubleshooting");
                        control.Title = MeldanixLocalization.GetString("Diagntools.category.troubleshoot");

                        control.AddSmartActionLink(MeldanixLocalization.GetString("Diagntools.category.troubleshoot.cddvd"), new ShowScriptletSolutionPage("WorkWithCDs"));
                        control.AddSmartActionLink(MeldanixLocalization.GetString("Diagntools.category.troubleshoot.system"), new ShowScriptletSolutionPage("ImprovePerformance"));
                        control.AddSmartActionLink(MeldanixLocalization.GetString("Diagntools.category.troubleshoot.network"), new ShowNetworkAppPage());
                        control.AddSmartActionLink(MeldanixLocalization.GetString("Diagntools.category.morelink"), new ShowScriptletSolutionPage("BeginDiagnosis"));
                    }
                    break;
            }

            return control;
        }

        public ImageAndLinksControl()
        {
            InitializeComponent();

            // Set after InitializeComponent, so these replace the designer's margin and font for
            // the title.
            this.titleLabel.Margin = new Padding(0, 0, 0, 3);
            this.titleLabel.SmartFont = new SmartFont(SmartFontStyle.Bold);
        }

        /// <summary>
        /// Write-only; the image goes straight to the picture box in table row 0.
        /// </summary>
        public Image Image
        {
            set { this.imagePictureBox.Image = value; }
        }

        public string Title
        {
            set { this.titleLabel.Text = value; }
        }

        /// <summary>
        /// Puts the link into the table's current last row, which until now was the stretching
        /// filler row, turns that row to AutoSize and appends a new 99 percent filler row beneath
        /// it. With the designer's three rows (image, title, filler), the first call puts the link
        /// in row 2 and leaves RowCount at 4. A second call uses row 3 and leaves 5, so the filler
        /// always stays last and takes up the spare height.
        /// </summary>
        public void AddSmartActionLink(string text, IAction action)
        {
            SmartLinkLabel actionLink = new SmartLinkLabel();
            actionLink.Text = text;
            // The action rides in Tag so the one shared click handler can find it for whichever
            // link was clicked.
            actionLink.Tag = action;
            actionLink.AutoSize = true;
            actionLink.Margin = new Padding(10, 0, 1, 1);
            actionLink.SmartFont = actionLink.SmartFont.SetSmartFontSize(SmartFontSize.Standard);
            actionLink.LinkClicked += new LinkLabelLinkClickedEventHandler(actionLink_LinkClicked);

            this.tablePanel.RowStyles[this.tablePanel.RowCount - 1] = new RowStyle(SizeType.AutoSize);
            this.tablePanel.Controls.Add(actionLink, 0, this.tablePanel.RowCount - 1);
            this.tablePanel.RowCount++;
            this.tablePanel.RowStyles.Add(new RowStyle(SizeType.Percent, 99F));

            // A null action still adds the link, but disabled so it cannot be clicked.
            if (action == null)
            {
                actionLink.Enabled = false;
            }
        }

        /// <summary>
        /// Shared by every link label; it recovers the action from the sender's Tag and executes it
        /// only when that action is not null.
        /// </summary>
        private void actionLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SmartLinkLabel actionLink = (SmartLinkLabel) sender;
            IAction action = (IAction) actionLink.Tag;
            if (action != null)
            {
                MainController.Instance.ActionManager.Execute(action);
            }
        }
    }

}
