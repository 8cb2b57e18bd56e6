/*
 * Builds a scrollable page that lists devices or sub-categories, each entry shown as an icon, a
 * bold title and a line of action links, and sends clicks on to script confirmation or to a deeper
 * device page. A page is built either for a device capability or for a category node. The public
 * constructor sets the title and fills the two-column content table through an AddDeviceTable
 * overload, which decides the links for each device and passes them to AddDeviceToTable. That
 * method appends two rows per entry, and AddLinks packs the optional actions into one link label.
 * On load, the scroll area is sized from the row count.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using asapi;
using meldanix.controllers;
using meldanix.controllers.actions.utility;
using meldanix.helpers.externalinterfaces;
using meldanix.interfaces;
using meldanix.models.categorizer;
using meldanix.models.device;
using meldanix.models.properties;
using meldanix.models.script.conditionalscripts;
using meldanix.views.custom.controls;
using meldanix.views.custom.utilities;
using formsview.controllers.actions.pagenav;
using meldanix.views.pages.sysinfo;

namespace formsview.views.pages.device.carecenter
{
    internal class CareCenterDevicePage : UserControl
    {
        /// <summary>
        /// Shared logger; used to record at debug level how long loading a category's script takes.
        /// </summary>
        private static MeldanixLog LOG = MeldanixLog.GetLogger(typeof (CareCenterDevicePage));
        /// <summary>
        /// Only when this is true is a troubleshooter looked up for each device, so it decides
        /// whether any entry gets a Troubleshoot link.
        /// </summary>
        private bool allowTroubleshoot;

        /// <summary>
        /// Must run InitializeComponent first because it creates the panels and label set up below;
        /// both public constructors chain here before filling the table.
        /// </summary>
        private CareCenterDevicePage()
        {
            InitializeComponent();
            BackColor = AppSetting.THEME_COLOR_BACKGROUND.ColorValue;
            titleLabel.Antialiased = true;
            titleLabel.AutoSize = true;
            titleLabel.BackColor = Color.Transparent;
            titleLabel.Padding = new Padding(0, 1, 0, 0);
            titleLabel.SmartFont = new SmartFont(SmartFontSize.SIZE_LARGE, SmartFontFamily.BOLD);
            // Replaces the designer's one-column layout with two auto-sized columns: column 0
            // holds each entry's icon, column 1 its title and links.
            contentPanel.ColumnCount = 2;
            contentPanel.ColumnStyles.Clear();
            contentPanel.ColumnStyles.Add(new ColumnStyle());
            contentPanel.ColumnStyles.Add(new ColumnStyle());
            contentPanel.Dock = DockStyle.Fill;
            // RowCount starts at 0 so that AddDeviceToTable, which places controls at the current
            // RowCount, puts the first entry in row 0 and every entry adds exactly two rows.
            contentPanel.RowCount = 0;
            contentPanel.RowStyles.Clear();
        }

        /// <summary>
        /// Runs after a constructor has filled the table, so RowCount is final by then.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (scrollingPanel != null && contentPanel != null)
            {
                    // RowCount/2 is the number of entries, and each is given 54 pixels of scroll
                    // height; for example 3 entries give RowCount 6 and a minimum scroll height of
                    // 3*54 = 162.
                    scrollingPanel.AutoScrollMinSize = new Size(0, ((contentPanel.RowCount/2)*(34 + 10 + 10)));
                }
        }

        public CareCenterDevicePage(DeviceCapability cap)
            : this()
        {
            // Page title comes from the capability's localized description.
            titleLabel.Text = cap.localizedDescription();
            AddDeviceTable(cap);
        }

        public CareCenterDevicePage(CategoryNode category)
            : this()
        {
            // Page title comes from the category's own title.
            titleLabel.Text = category.title();
            AddDeviceTable(category);
        }

        /// <summary>
        /// Lists every device known to asapicsharp that has the given capability and passes
        /// DeviceUtility.DisplayDevice; other devices are skipped silently.
        /// </summary>
        private void AddDeviceTable(DeviceCapability deviceCapability)
        {
            // Layout is suspended while many controls are added and resumed once at the end, so
            // the table is laid out in one pass.
            contentPanel.SuspendLayout();
            for (uint i = 0; i < asapicsharp.deviceCount(); i++)
            {
                // d is declared inside the loop body, so each anonymous handler below captures its
                // own device rather than the last one in the loop.
                Device d = asapicsharp.deviceByIndex(i);
                if (d.capabilities().isCapable(deviceCapability) && DeviceUtility.DisplayDevice(d))
                {
                    LinkLabelLinkClickedEventHandler handlerDeviceInformation = null;
                    // The Information link is offered only when the property filter allows the
                    // device to be shown; otherwise the handler stays null and AddLinks leaves the
                    // link out.
                    if (new DevicePropFilterHelper(d).DisplayDevice())
                    {
                        handlerDeviceInformation = delegate
                                                       {
                                                           new DeviceInfoDialog(d).ShowDialog();
                                                       };
                    }

                    LinkLabelLinkClickedEventHandler handlerTroubleshoot = null;
                    string troubleshooter = null;
                    if (allowTroubleshoot)
                    {
                        // A null result means there is no troubleshooter for this device, so no
                        // Troubleshoot link is added.
                        troubleshooter = ((new DeviceTroubleshooterHelper()).DisplayTroubleshooter(d));
                    }
                    if (null != troubleshooter)
                    {
                        if (handlerTroubleshoot == null)
                            handlerTroubleshoot = delegate
                                                      {
                                                          MainController.Instance.
                                                              ActionManager.Execute(new RunExternalToolAction(troubleshooter));
                                                      };
                    }

                    // Devices that can run tests get a clickable run-test link and a clickable
                    // icon; the rest show their status text as plain, non-link text because
                    // runTest is passed as null.
                    if (DeviceUtility.CanRunTests(d))
                    {
                        AddDeviceToTable(
                            contentPanel,
                            (Image) DeviceUtility.GetDeviceImage(d, d.deviceType().iconName()),
                            (string) (d.description() + " - " + d.name()),
                            (string) MeldanixLocalization.GetString("DevicePage.runtest"),
                            delegate { GoToConfirmationPage(d); },
                            handlerDeviceInformation,
                            handlerTroubleshoot);
                    }
                    else
                    {
                        AddDeviceToTable(
                            contentPanel,
                            (Image) DeviceUtility.GetDeviceImage(d, d.deviceType().iconName()),
                            (string) (d.description() + " - " + d.name()),
                            (string) DeviceUtility.DeviceStatus(d),
                            null,
                            handlerDeviceInformation,
                            handlerTroubleshoot);
                    }
                }
            }
            contentPanel.ResumeLayout();
        }

        /// <summary>
        /// A category with its own explicit script appears as one entry that runs that script;
        /// otherwise its top-level child nodes each become an entry.
        /// </summary>
        private void AddDeviceTable(CategoryNode categoryNode)
        {
            contentPanel.SuspendLayout();
            if (!categoryNode.hasExplicitScript())
            {
                foreach(ICategoryNode catNode in CategorizerUtility.GetListOfTopLevelNodes(categoryNode))
                {
                    // Device children get the same treatment as in the capability overload; child
                    // nodes that are neither devices nor categories are ignored.
                    if(catNode is DeviceNode)
                    {
                        DeviceNode deviceNode = catNode as DeviceNode;
                        Device d = deviceNode.device();
                        if (DeviceUtility.DisplayDevice(d))
                        {
                            LinkLabelLinkClickedEventHandler handlerDeviceInformation = null;
                            if (new DevicePropFilterHelper(d).DisplayDevice() == true)
                            {
                                handlerDeviceInformation = delegate
                                                               {
                                                                   new DeviceInfoDialog(d).ShowDialog();
                                                               };
                            }

                            LinkLabelLinkClickedEventHandler handlerTroubleshoot = null;
                            string troubleshooter = null;
                            if (allowTroubleshoot)
                            {
                                troubleshooter = ((new DeviceTroubleshooterHelper()).DisplayTroubleshooter(d));
                            }
                            if (null != troubleshooter)
                            {
                                if (handlerTroubleshoot == null)
                                    handlerTroubleshoot = delegate
                                                              {

                                                                  MainController.Instance.
                                                                      ActionManager.Execute(new RunExternalToolAction(troubleshooter));
                                                              };
                            }
                            if (DeviceUtility.CanRunTests(d))
                            {
                                AddDeviceToTable(
                                    contentPanel,
                                    (Image) DeviceUtility.GetDeviceImage(d, d.deviceType().iconName()),
                                    (string) (d.description() + " - " + d.name()),
                                    (string) MeldanixLocalization.GetString("DevicePage.runtest"),
                                    delegate { GoToConfirmationPage(d); },
                                    handlerDeviceInformation,
                                    handlerTroubleshoot);
                            }
                            else
                            {
                                AddDeviceToTable(
                                    contentPanel,
                                    (Image) DeviceUtility.GetDeviceImage(d, d.deviceType().iconName()),
                                    (string) (d.description() + " - " + d.name()),
                                    (string) DeviceUtility.DeviceStatus(d),
                                    null,
                                    handlerDeviceInformation,
                                    handlerTroubleshoot);
                            }
                        }
                    }
                    else if(catNode is CategoryNode)
                    {
                        CategoryNode cn = catNode as CategoryNode;
                        // A sub-category entry always gets a run-test link that leads to
                        // GoToConfirmationPage, which either shows its script or opens a nested
                        // device page for it.
                        AddDeviceToTable(contentPanel, ImageManager.GetImage48(cn.icon()), cn.title(), MeldanixLocalization.GetString("DevicePage.runtest"), delegate { GoToConfirmationPage(cn); }, null, null);
                    }
                }
            }
            else
            {
                // Only the category itself is listed here; its children are not expanded.
                AddDeviceToTable(contentPanel, ImageManager.GetImage48(categoryNode.icon()), categoryNode.title(), MeldanixLocalization.GetString("DevicePage.runtest"), delegate { GoToConfirmationPage(categoryNode); }, null, null);
            }
            contentPanel.ResumeLayout();
        }

        /// <summary>
        /// Appends one entry as two table rows: the icon spans both rows in column 0, the title
        /// sits in column 1 of the first row and the links in column 1 of the second. A null
        /// runTest leaves the icon non-clickable and runTestText as plain text.
        /// </summary>
        private static void AddDeviceToTable(TableLayoutPanel tlp, Image icon, string title, string runTestText,
                                             LinkLabelLinkClickedEventHandler runTest,
                                             LinkLabelLinkClickedEventHandler deviceInformation,
                                             LinkLabelLinkClickedEventHandler troubleshoot)
        {
            #region Setup the PictureBox
            DynamicPictureBox dynamicPictureBox = new DynamicPictureBox();
            dynamicPictureBox.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            dynamicPictureBox.Image = icon;
            dynamicPictureBox.Margin = new Padding(10, 0, 10, 5);
            dynamicPictureBox.PictureAlignment = PictureAlignments.CENTER;
            dynamicPictureBox.TabStop = false;
            dynamicPictureBox.Size = new Size(48, 48);
            #endregion

            #region Setup the Title
            SmartLabel titleLabel = new SmartLabel();
            titleLabel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            titleLabel.Antialiased = true;
            titleLabel.Margin = new Padding(3, 5, 3, 0);
            titleLabel.SmartFont = new SmartFont(SmartFontSize.SIZE_MEDIUM, SmartFontFamily.BOLD);
            titleLabel.Text = title;
            titleLabel.TitleStyle = true;
            #endregion

            #region Setup the links
            SmartLinkLabel slLinks = new SmartLinkLabel();
            slLinks.AutoSizeVertical = true;
            slLinks.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            slLinks.SmartFont = new SmartFont(SmartFontSize.SIZE_NORMAL);
            #endregion

            #region Setup MouseEnter & MouseLeave
            // Hovering over either the icon or the links makes the icon grow, and leaving either
            // makes it shrink, so the whole entry reacts as one.
            dynamicPictureBox.MouseEnter += delegate { dynamicPictureBox.StartGrow(); };
            slLinks.MouseEnter += delegate { dynamicPictureBox.StartGrow(); };
            dynamicPictureBox.MouseLeave += delegate { dynamicPictureBox.StartShrink(); };
            slLinks.MouseLeave += delegate { dynamicPictureBox.StartShrink(); };
            #endregion

            #region Button Event Handlers
            if (runTest != null)
            {
                dynamicPictureBox.Cursor = Cursors.Hand;
                // Clicking the icon calls the run-test handler with null event args, so any
                // handler passed as runTest must not rely on its arguments.
                dynamicPictureBox.Click += delegate { runTest(dynamicPictureBox, null); };
            }
            AddLinks(slLinks, runTestText, runTest, deviceInformation, troubleshoot);
            #endregion

            #region Combine everything into a single TableLayoutPanel cell
            // Controls are placed at the current RowCount before it is raised, so this entry fills
            // rows RowCount and RowCount+1.
            tlp.Controls.Add(dynamicPictureBox, 0, tlp.RowCount);
            tlp.SetRowSpan(dynamicPictureBox, 2);
            #endregion

            tlp.Controls.Add(titleLabel, 1, tlp.RowCount);
            tlp.Controls.Add(slLinks, 1, tlp.RowCount + 1);
            // Raising RowCount by 2 moves the next entry below this one and keeps RowCount/2 equal
            // to the entry count that OnLoad relies on.
            tlp.RowCount += 2;
            tlp.RowStyles.Add(new RowStyle());
            tlp.RowStyles.Add(new RowStyle());
        }

        /// <summary>
        /// Builds the link text piece by piece and records the character range of each piece as a
        /// link whose LinkData is its handler. Each optional link is preceded by " | ".
        /// </summary>
        private static void AddLinks(LinkLabel slLinks, string runTestText, LinkLabelLinkClickedEventHandler runTest,
                                     LinkLabelLinkClickedEventHandler deviceInformation,
                                     LinkLabelLinkClickedEventHandler troubleshoot)
        {
            slLinks.Links.Clear();

            // Ranges are measured as the text length before and after each append; when the label
            // starts with no text and runTestText has 8 characters, the first link covers 0 to 8,
            // " | " makes the text 11 long, and Information starts at 11.
            int start = slLinks.Text.Length;
            slLinks.Text = runTestText;
            int length = slLinks.Text.Length - start;
            // With no run-test handler the text stays on the label but no link range is made for
            // it, so it is not clickable.
            if (runTest != null)
            {
                slLinks.Links.Add(start, length, runTest);
            }

            if (deviceInformation != null)
            {
                slLinks.Text += " | ";
                start = slLinks.Text.Length;
                slLinks.Text += MeldanixLocalization.GetString("DevicePage.Information");
                length = slLinks.Text.Length - start;
                slLinks.Links.Add(start, length, deviceInformation);
            }
            if (troubleshoot != null)
            {
                slLinks.Text += " | ";
                start = slLinks.Text.Length;
                slLinks.Text += "Troubleshoot";
                length = slLinks.Text.Length - start;
                slLinks.Links.Add(start, length, troubleshoot);
            }

            // One LinkClicked handler serves every link by calling the handler stored as that
            // link's LinkData; links whose data is not such a handler do nothing.
            slLinks.LinkClicked += delegate(object sender, LinkLabelLinkClickedEventArgs e)
                                       {
                                           if (e.Link.LinkData is LinkLabelLinkClickedEventHandler)
                                           {
                                               LinkLabelLinkClickedEventHandler lllce =
                                                   e.Link.LinkData as LinkLabelLinkClickedEventHandler;
                                               lllce(slLinks, e);
                                           }
                                       };
        }

        /// <summary>
        /// Category click target. With an explicit script it shows a confirmation page for that
        /// script; without one it navigates to a new device page for the category, which lists its
        /// children.
        /// </summary>
        private static void GoToConfirmationPage(CategoryNode cn)
        {
            if (cn.hasExplicitScript())
            {
                // Loading the script can be slow, so the wait cursor is shown around cn.script()
                // and the elapsed time is logged.
                Stopwatch sw = Stopwatch.StartNew();
                MainController.Instance.ViewController.SetCursor(CursorTypes.WAIT);
                Script script = cn.script();
                MainController.Instance.ViewController.SetCursor(CursorTypes.DEFAULT);
                LOG.Debug("Time: " + sw.Elapsed);
                string specKey = script.description();
                // An empty script description means there is no key to look up a specification, so
                // the script is shown directly after taking the category's description; otherwise
                // the description serves as the key into the specification cache.
                if (specKey == "")
                {
                    script.setDescription(cn.description());
                    MainController.Instance.ActionManager.Execute(new ShowScriptConfirmationPage(script, null, cn));
                }
                else
                {
                    ScriptSpecification spec = ScriptSpecificationCache.Instance.GetSpecificationByKey(specKey);
                    MainController.Instance.ActionManager.Execute(new ShowScriptConfirmationPage(spec, null, cn));
                }
            }
            else
            {
                MainController.Instance.ActionManager.Execute(new ShowDevicePage(cn));
            }
        }

        /// <summary>
        /// Device click target. A specification cached for the device is preferred; otherwise a
        /// script is put together from the device's own tests.
        /// </summary>
        private static void GoToConfirmationPage(Device d)
        {
            ScriptSpecification spec = ScriptSpecificationCache.Instance.GetSpecificationByDevice(d);
            if (spec != null)
            {
                MainController.Instance.ActionManager.Execute(new ShowScriptConfirmationPage(spec, d, null));
            }
            else
            {
                Script script = new Script();
                // Walks the device's tests with firstTest/nextTest until null, adding one
                // TestRunSpec per test in that order; a device with no tests yields an empty
                // script.
                for (Test test = d.firstTest(); test != null; test = d.nextTest())
                {
                    TestRunSpec trs = new TestRunSpec(d, test);
                    script.append(trs);
                }
                // The ad hoc script has no specification key, so it is named after the device for
                // the confirmation page.
                script.setDescription(d.name());
                MainController.Instance.ActionManager.Execute(new ShowScriptConfirmationPage(script, d, null));
            }
        }

        #region Component Designer generated code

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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.bodyPanel = new DoubleBufferedTableLayoutPanel();
            this.scrollingPanel = new DoubleBufferedPanel();
            this.contentPanel = new DoubleBufferedTableLayoutPanel();
            this.titleLabel = new SmartLabel();
            this.bodyPanel.SuspendLayout();
            this.scrollingPanel.SuspendLayout();
            this.SuspendLayout();
            //
            // bodyPanel
            //
            this.bodyPanel.ColumnCount = 1;
            this.bodyPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.bodyPanel.Controls.Add(this.scrollingPanel, 0, 1);
            this.bodyPanel.Controls.Add(this.titleLabel, 0, 0);
            this.bodyPanel.Dock = DockStyle.Fill;
            this.bodyPanel.Location = new Point(0, 0);
            this.bodyPanel.Name = "bodyPanel";
            this.bodyPanel.RowCount = 2;
            this.bodyPanel.RowStyles.Add(new RowStyle());
            this.bodyPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.bodyPanel.Size = new Size(591, 398);
            this.bodyPanel.TabIndex = 0;
            //
            // scrollingPanel
            //
            this.scrollingPanel.AutoScroll = true;
            this.scrollingPanel.Controls.Add(this.contentPanel);
            this.scrollingPanel.Dock = DockStyle.Fill;
            this.scrollingPanel.Location = new Point(0, 13);
            this.scrollingPanel.Margin = new Padding(0);
            this.scrollingPanel.Name = "scrollingPanel";
            this.scrollingPanel.Size = new Size(591, 385);
            this.scrollingPanel.TabIndex = 0;
            //
            // contentPanel
            //
            this.contentPanel.AutoSize = true;
            this.contentPanel.ColumnCount = 1;
            this.contentPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.contentPanel.Dock = DockStyle.Top;
            this.contentPanel.Location = new Point(0, 0);
            this.contentPanel.Name = "contentPanel";
            this.contentPanel.RowCount = 1;
            this.contentPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.contentPanel.Size = new Size(591, 0);
            this.contentPanel.TabIndex = 0;
            //
            // titleLabel
            //
            this.titleLabel.AutoSize = true;
            this.titleLabel.Location = new Point(3, 0);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new Size(35, 13);
            this.titleLabel.TabIndex = 1;
            this.titleLabel.Text = "label1";
            //
            // CareCenterDevicePage
            //
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.bodyPanel);
            this.Name = "CareCenterDevicePage";
            this.Size = new Size(591, 398);
            this.bodyPanel.ResumeLayout(false);
            this.bodyPanel.PerformLayout();
            this.scrollingPanel.ResumeLayout(false);
            this.scrollingPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private IContainer components;
        /// <summary>
        /// Outer layout: an auto-sized row for titleLabel above a row filled by scrollingPanel.
        /// </summary>
        private DoubleBufferedTableLayoutPanel bodyPanel;
        /// <summary>
        /// Auto-scrolling host for contentPanel; its minimum scroll size is set in OnLoad.
        /// </summary>
        private DoubleBufferedPanel scrollingPanel;
        /// <summary>
        /// Two-column table that receives two rows per listed entry.
        /// </summary>
        private DoubleBufferedTableLayoutPanel contentPanel;
        private SmartLabel titleLabel;
    }
}
