/*
 * Builds a page that shows the current system profile and, on runs after the first, the devices
 * that differ from the saved profile. The constructor fills one table with the current profile and
 * places it at the top of mainPanel. On later runs it walks profiler.Diff with a DiffVisitor,
 * whose events send each added, removed or changed device to one of two helpers that append a
 * per-device table to the added or removed group box. Two flags are shared by those helpers so
 * that each box's placeholder is cleared only by its first device. The save button writes a report
 * of the same profiler as HTML or text, to the desktop or to a path picked in a dialog.
 */
using meldanix.models.diagnostics;
using meldanix.models.sysinfo.page;
using meldanix.views.custom.utilities;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using meldanix.models.properties;
using meldanix.models.profiler;
using meldanix.helpers.utilities;
using meldanix.views.custom.controls;
using meldanix.helpers.externalinterfaces;
using meldanix.helpers.Interface;
using meldanix.views.components.dialogs.file_dialogs.save;
using meldanix.helpers.Utilities;
using System.IO;
using asapi;
using PelviMex.Core.Interfaces.Common;

namespace formsview.views.pages.profiler
{
    /// <summary>
    /// Shows the system profile and the devices added or removed since the original profile.
    /// </summary>
    internal class SystemProfilePage : UserControl
    {
        /// <summary>
        /// Kept after construction because saveButton_Click builds its report from this same
        /// profiler. The constructor reads its OriginalProfile flag and its Diff.
        /// </summary>
        Profiler profiler;
        /// <summary>
        /// Stays null on the first run, because the constructor returns before creating it.
        /// </summary>
        DiffVisitor diffVisitor;
        /// <summary>
        /// Each flag records whether its table's placeholder has already been cleared, so the reset
        /// happens at most once per table.
        /// </summary>
        bool asapi_hasNewDevice = false;
        bool asapi_hasRemovedDevice = false;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private static MeldanixLog LOG = MeldanixLog.GetLogger(typeof(SystemProfilePage));
        private DoubleBufferedTableLayoutPanel bodyLayoutPanel;
        private DoubleBufferedTableLayoutPanel headerLayoutPanel;
        private PictureBox categoryImage;
        private DoubleBufferedTableLayoutPanel titleLayoutPanel;
        private SmartLabel categoryDescription;
        private SmartLabel categoryTitle;
        private SeparatorLine separatorLine1;
        private DoubleBufferedTableLayoutPanel mainPanel;
        private SmartButton saveButton;
        private SmartGroupBox originalSmartGroupBox;
        private SmartGroupBox newSmartGroupBox;
        private SmartGroupBox removedSmartGroupBox;
        private DoubleBufferedTableLayoutPanel originalTablePanel;
        private DoubleBufferedTableLayoutPanel newTablePanel;
        private DoubleBufferedTableLayoutPanel removedTablePanel;
        private PictureBox noNewDevicesImage;
        private PictureBox noRemovedDevicesImage;
        private SmartLabel originalProfileLabel;
        private SmartLabel noNewDevicesLabel;
        private SmartLabel noRemovedDevicesLabel;
        private DoubleBufferedPanel scrollingPanel;
        private SmartGroupBox changedSmartGroupBox;
        private DoubleBufferedTableLayoutPanel changedTablePanel;

        public SystemProfilePage(Profiler profiler)
            : base()
        {
            // Must run first, because every following statement sets a property of a control that
            // this call creates.
            InitializeComponent();
            
            this.categoryTitle.SmartFont = new SmartFont(SmartFontSize.GROUP_TITLE, SmartFontStyle.BOLD);

            this.profiler = profiler;

            categoryTitle.Text = MeldanixLocalization.GetString("SysInfoProfiler.linkName");
            categoryDescription.Text = MeldanixLocalization.GetString("SysInfoProfiler.pageDescription");
            categoryImage.Image = MeldanixImage.GetImage32("system_profiler");

            saveButton.Text = MeldanixLocalization.GetString("TestResultsPage.save");

            // The dialog page style makes the save button 10 pixels taller.
            if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.Dialog)
            {
                saveButton.Height = saveButton.Height + (10);
            }

            originalSmartGroupBox.Text = MeldanixLocalization.GetString("SysInfoProfiler.originalConfiguration");
            originalProfileLabel.Text = MeldanixLocalization.GetString("SysInfoProfiler.originalProfileDescription");

            newSmartGroupBox.Text = MeldanixLocalization.GetString("SysInfoProfiler.addedDevices");
            noNewDevicesLabel.Text = MeldanixLocalization.GetString("SysInfoProfiler.noAddedDevices");
            noNewDevicesImage.Image = MeldanixImage.GetImage24("warning-3");

            removedSmartGroupBox.Text = MeldanixLocalization.GetString("SysInfoProfiler.removedDevices");
            noRemovedDevicesLabel.Text = MeldanixLocalization.GetString("SysInfoProfiler.noRemovedDevices");
            noRemovedDevicesImage.Image = MeldanixImage.GetImage24("warning-3");

            
            // Fills a fresh table with the current system profile from the "sysinfo-profiler"
            // page, whether or not this is the original run.
            DeviceSysinfoTable originalTable = new DeviceSysinfoTable();
            SystemInfoProfilerUIHandler handler = new SystemInfoProfilerUIHandler(originalTable);
            SysinfoPageIterator iterator = new SysinfoPageIterator(handler, "sysinfo-profiler");
            iterator.Iterate();

            // The starting width is taken from mainPanel. The Left and Right anchors then stretch
            // the table as the panel resizes.
            originalTable.Width = mainPanel.Width;
            originalTable.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right; 
            // Adds 10 pixels below the profile table to separate it from the group boxes.
            originalTable.Margin = new Padding(originalTable.Margin.Left, originalTable.Margin.Top, originalTable.Margin.Right, originalTable.Margin.Bottom + 10);
            // Puts the profile table in row 0, above the original, added and removed group boxes,
            // which the designer placed in rows 1 to 3.
            mainPanel.Controls.Add(originalTable, 0, 0);
            // Appends one more default row style, which auto-sizes its row, after the five styles
            // set up in InitializeComponent.
            mainPanel.RowStyles.Add(new RowStyle());


            // The first run has nothing to compare against. It hides the added and removed boxes
            // and keeps the box whose label explains that this is the original profile. The diff
            // handlers are never attached.
            if (profiler.OriginalProfile)
            {
                // The chained assignment hides both boxes in one statement.
                newSmartGroupBox.Visible = removedSmartGroupBox.Visible = false;
                return;
            }

            // A new visitor is created for each page, so its handlers feed only this page's
            // tables.
            diffVisitor = new DiffVisitor();
            diffVisitor.OnDeviceAdded += diffVisitor_OnDeviceAdded;
            diffVisitor.OnGenericDeviceAdded += diffVisitor_OnGenericDeviceAdded;
            diffVisitor.OnDeviceRemoved += diffVisitor_OnDeviceRemoved;
            diffVisitor.OnGenericDeviceRemoved += diffVisitor_OnGenericDeviceRemoved;

            diffVisitor.OnDeviceChanged += diffVisitor_OnDeviceChanged;
           
            diffVisitor.OnGenericDeviceChanged += diffVisitor_OnGenericDeviceChanged;

            // Every handler above must be subscribed before this call, because the visit raises
            // the events synchronously as it walks the diff.
            profiler.Diff.visit(diffVisitor);
            // On later runs the original-profile explanation is hidden. The profile table in row 0
            // stays.
            originalSmartGroupBox.Visible = false;
        }

        /// <summary>
        /// Passes the added device straight to the added-devices table.
        /// </summary>
        void diffVisitor_OnDeviceAdded(asapi.DeviceAdded change)
        {
            asapi_AddNewDevice(change.device());
        }
        /// <summary>
        /// A changed device appears in both lists. Its new state is listed under added devices and
        /// its old state under removed devices.
        /// </summary>
        void diffVisitor_OnDeviceChanged(DeviceChanged change)
        {
            asapi_AddNewDevice(change.newDevice());
            asapi_AddRemovedDevice(change.oldDevice());
            return;
        }

        void diffVisitor_OnDeviceMoved(DeviceMoved change)
        {
            asapi_AddNewDevice(change.newDevice());
            asapi_AddRemovedDevice(change.oldDevice());
            return;
        }

        /// <summary>
        /// Passes the removed device straight to the removed-devices table.
        /// </summary>
        void diffVisitor_OnDeviceRemoved(asapi.DeviceRemoved change)
        {
            asapi_AddRemovedDevice(change.device());
        }

        /// <summary>
        /// Generic devices take the same path as ordinary ones, because both hand
        /// asapi_AddNewDevice a Device.
        /// </summary>
        void diffVisitor_OnGenericDeviceAdded(GenericDeviceAdded change)
        {
            asapi_AddNewDevice(change.device());
        }

        /// <summary>
        /// Same split as diffVisitor_OnDeviceChanged: the new state goes to the added table and the
        /// old state to the removed table.
        /// </summary>
        void diffVisitor_OnGenericDeviceChanged(GenericDeviceChanged change)
        {
            asapi_AddNewDevice(change.newDevice());
            asapi_AddRemovedDevice(change.oldDevice());
            return;
        }

        /// <summary>
        /// Passes the removed generic device to the removed-devices table.
        /// </summary>
        void diffVisitor_OnGenericDeviceRemoved(GenericDeviceRemoved change)
        {
            asapi_AddRemovedDevice(change.device());
        }

        void diffVisitor_OnPropertyChanged(PropertyChanged change)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Prepares the table.
        /// </summary>
        private void asapi_prepareTable(DoubleBufferedTableLayoutPanel table)
        {
            // Removes every child, including the placeholder picture and label that the designer
            // put in row 0.
            table.Controls.Clear();

            // The designer gives this table two columns, one for the image and one for the label.
            // A single column lets each device table use the full width.
            table.ColumnCount = 1;
            table.ColumnStyles.Clear();
            table.ColumnStyles.Add(new ColumnStyle());
            // Starting from zero makes the first RowCount++ in the add helpers place the first
            // device in row 0.
            table.RowCount = 0;
            // Clearing the styles keeps one row style per device row, because each add appends
            // exactly one.
            table.RowStyles.Clear();
        }

        /// <summary>
        /// Add a new detected device.
        /// </summary>
        private void asapi_AddNewDevice(Device d)
        {
            // The first added device clears the "no added devices" image and label and resets the
            // table to one column and zero rows. Later calls only append. If the diff adds
            // nothing, the placeholder stays visible.
            if (!asapi_hasNewDevice)
            {
                asapi_prepareTable(newTablePanel);
                asapi_hasNewDevice = true;
            }

            // The header reads "name: description". For example, name "COM1" and description
            // "Serial port" give "COM1: Serial port". The icon comes from the device type.
            DeviceSysinfoTable devTable = new DeviceSysinfoTable(d.name() + ": " + d.description(), d.deviceType().iconName());
            DeviceProperty devProp;

            // The device iterates its own properties. nextProperty returns null after the last
            // one, which ends the loop.
            for (devProp = d.firstProperty(PropertyCategory.ALL()); devProp != null; devProp = d.nextProperty())
            {
                // Adds the property and its whole subtree to this device's table.
                AddProperty(devTable, devProp);
            }

            // The device table fills its cell, so it spans the single column.
            devTable.Dock = DockStyle.Fill;
            // RowCount++ passes the current count as the row index and then increments it. After
            // the reset the first device lands in row 0, the second in row 1, and so on.
            newTablePanel.Controls.Add(devTable, 0, newTablePanel.RowCount++);
            // Adds one default, auto-sized row style for the row just used.
            newTablePanel.RowStyles.Add(new RowStyle());
        }

        /// <summary>
        /// Add a new removed device.
        /// </summary>
        private void asapi_AddRemovedDevice(Device d)
        {
            // Mirrors the added-device path. The first removed device replaces the "no removed
            // devices" placeholder.
            if (!asapi_hasRemovedDevice)
            {
                asapi_prepareTable(removedTablePanel);
                asapi_hasRemovedDevice = true;
            }

            // Uses the same header format and icon lookup as added devices.
            DeviceSysinfoTable devTable = new DeviceSysinfoTable(d.name() + ": " + d.description(), d.deviceType().iconName());
            DeviceProperty devProp;

            for (devProp = d.firstProperty(PropertyCategory.ALL()); devProp != null; devProp = d.nextProperty())
            {
                AddProperty(devTable, devProp);
            }

            devTable.Dock = DockStyle.Fill;
            // Uses the same post-increment indexing as the added table: the first removed device
            // goes in row 0, the next in row 1.
            removedTablePanel.Controls.Add(devTable, 0, removedTablePanel.RowCount++);
            removedTablePanel.RowStyles.Add(new RowStyle());

        }

        /// <summary>
        /// Flattens a property and all its children into one table, each at level 0. An Internal
        /// property returns before the loop, so its children are skipped too.
        /// </summary>
        private void AddProperty(DeviceSysinfoTable l, DeviceProperty dp)
        {
            if (dp.category().isCapable(PropertyCategory.Internal()))
            {
                return;
            }

            l.AddProperty(dp.localizedName(), dp.value().toString(), 0 );
            // The walk is depth-first, so rows come out parent first and then each child subtree
            // in order. A parent P with children A (which has child A1) and B gives rows P, A, A1,
            // B. A property with zero children adds only its own row.
            for (int i = 0; i < (int)dp.childPropertyCount(); i++)
            {
                AddProperty(l, dp.childProperty(i));
            }
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            string path = "";
            // Used only on the dialog path, where its characters form a regex character class.
            string invalidChars = new string(Path.GetInvalidFileNameChars());
            // The Desktop setting saves without asking. It always writes HTML with a timestamped
            // name such as <title>_<yyyyMMdd>_<HHmmss>.html. The confirmation box is shown before
            // the file is written.
            if (AppSetting.AUTOSAVE_FILE_LOCATION.StringValue == "Desktop")
            {
                // Both format items read argument 2, so the date and time parts come from a single
                // DateTime.Now reading.
                path = string.Format("{0}\\{1}_{2:yyyyMMdd}_{2:HHmmss}.html"
                              , Environment.GetFolderPath(Environment.SpecialFolder.Desktop)
                              , MeldanixLocalization.GetString("SysInfoProfiler.title")
                              , System.DateTime.Now);
                MeldanixMessageBox.Show(MeldanixLocalization.GetString("autoSaveConfirmation"), MeldanixLocalization.GetString("TestResultsPage.save"));
            }
            else
            {
                // With AddExtension and DefaultExt set, a name typed without an extension gets
                // ".html" appended. That name then gets the HTML report below.
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.RestoreDirectory = true;
                saveFileDialog.SupportMultiDottedExtensions = true;
                saveFileDialog.ValidateNames = true;
                saveFileDialog.AddExtension = true;
                saveFileDialog.DefaultExt = "html";
                saveFileDialog.Filter = FileDialogFilterExtensions.GetTextAndHtmlExtensionsFilter();
                saveFileDialog.FileName = MeldanixLocalization.GetString("SysInfoProfiler.title");
                // The localized title can contain characters that are not allowed in file names.
                // Each one is replaced by a space so the dialog accepts the suggested name.
                saveFileDialog.FileName = Regex.Replace(saveFileDialog.FileName, @"[" + invalidChars + @"]", @" ");

                // A cancelled dialog returns before any file is created.
                if (saveFileDialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                // The dialog path replaces the empty initial value, so path is set on both
                // branches before the writer opens it.
                path = saveFileDialog.FileName;
            }

            // Overwrites an existing file at the path.
            StreamWriter sw = new StreamWriter(path);
            string content;
            // The format follows the chosen path: a name ending in "html" gets the HTML report.
            // Any other ending, including a different letter case, gets the text report.
            if (path.EndsWith("html"))
            {
                // The report is generated from the stored profiler, not from the controls on the
                // page.
                ProfilerResultHtml html = new ProfilerResultHtml(this.profiler);
                content = html.ToString();
            }
            else
            {
                // The text report is built from the same profiler as the HTML one.
                ProfilerResultText html = new ProfilerResultText(this.profiler);
                content = html.ToString();
            }

            sw.Write(content);

            // Closing flushes the writer's buffer to the file and releases the file handle.
            sw.Close();
        }

        /// <summary>
        /// Builds the control tree. bodyLayoutPanel stacks the header, the separator and a
        /// scrolling panel. Inside the scrolling panel, mainPanel holds the original, added,
        /// removed and changed group boxes in rows 1 to 4. Layout is suspended on the containers
        /// while children are added and resumed at the end, so the arrangement is computed after
        /// the tree is complete.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.bodyLayoutPanel = new meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel(this.components);
            this.separatorLine1 = new meldanix.views.custom.controls.SeparatorLine();
            this.headerLayoutPanel = new meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel(this.components);
            this.categoryImage = new System.Windows.Forms.PictureBox();
            this.titleLayoutPanel = new meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel(this.components);
            this.categoryDescription = new meldanix.views.custom.controls.SmartLabel();
            this.categoryTitle = new meldanix.views.custom.controls.SmartLabel();
            this.saveButton = new meldanix.views.custom.controls.SmartButton();
            this.scrollingPanel = new meldanix.views.custom.controls.DoubleBufferedPanel(this.components);
            this.mainPanel = new meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel(this.components);
            this.changedSmartGroupBox = new meldanix.views.custom.controls.SmartGroupBox();
            this.changedTablePanel = new meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel(this.components);
            this.originalSmartGroupBox = new meldanix.views.custom.controls.SmartGroupBox();
            this.originalTablePanel = new meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel(this.components);
            this.originalProfileLabel = new meldanix.views.custom.controls.SmartLabel();
            this.newSmartGroupBox = new meldanix.views.custom.controls.SmartGroupBox();
            this.newTablePanel = new meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel(this.components);
            this.noNewDevicesImage = new System.Windows.Forms.PictureBox();
            this.noNewDevicesLabel = new meldanix.views.custom.controls.SmartLabel();
            this.removedSmartGroupBox = new meldanix.views.custom.controls.SmartGroupBox();
            this.removedTablePanel = new meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel(this.components);
            this.noRemovedDevicesImage = new System.Windows.Forms.PictureBox();
            this.noRemovedDevicesLabel = new meldanix.views.custom.controls.SmartLabel();
            this.bodyLayoutPanel.SuspendLayout();
            this.headerLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.categoryImage)).BeginInit();
            this.titleLayoutPanel.SuspendLayout();
            this.scrollingPanel.SuspendLayout();
            this.mainPanel.SuspendLayout();
            this.changedSmartGroupBox.SuspendLayout();
            this.originalSmartGroupBox.SuspendLayout();
            this.originalTablePanel.SuspendLayout();
            this.newSmartGroupBox.SuspendLayout();
            this.newTablePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.noNewDevicesImage)).BeginInit();
            this.removedSmartGroupBox.SuspendLayout();
            this.removedTablePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.noRemovedDevicesImage)).BeginInit();
            this.SuspendLayout();
            // 
            // bodyLayoutPanel
            // 
            this.bodyLayoutPanel.ColumnCount = 1;
            this.bodyLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.bodyLayoutPanel.Controls.Add(this.separatorLine1, 0, 1);
            this.bodyLayoutPanel.Controls.Add(this.headerLayoutPanel, 0, 0);
            this.bodyLayoutPanel.Controls.Add(this.scrollingPanel, 0, 2);
            this.bodyLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bodyLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.bodyLayoutPanel.Name = "bodyLayoutPanel";
            this.bodyLayoutPanel.RowCount = 3;
            this.bodyLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.bodyLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.bodyLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.bodyLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.bodyLayoutPanel.Size = new System.Drawing.Size(500, 400);
            this.bodyLayoutPanel.TabIndex = 0;
            // 
            // separatorLine1
            // 
            this.separatorLine1.AutoSize = true;
            this.separatorLine1.BackColor = System.Drawing.Color.Transparent;
            this.separatorLine1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.separatorLine1.ForeColor = System.Drawing.Color.Transparent;
            this.separatorLine1.Location = new System.Drawing.Point(0, 60);
            this.separatorLine1.Margin = new System.Windows.Forms.Padding(0);
            this.separatorLine1.MinimumSize = new System.Drawing.Size(0, 3);
            this.separatorLine1.Name = "separatorLine1";
            this.separatorLine1.Size = new System.Drawing.Size(500, 3);
            this.separatorLine1.TabIndex = 4;
            // 
            // headerLayoutPanel
            // 
            this.headerLayoutPanel.ColumnCount = 3;
            this.headerLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.headerLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.headerLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.headerLayoutPanel.Controls.Add(this.categoryImage, 0, 0);
            this.headerLayoutPanel.Controls.Add(this.titleLayoutPanel, 1, 0);
            this.headerLayoutPanel.Controls.Add(this.saveButton, 2, 0);
            this.headerLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.headerLayoutPanel.Location = new System.Drawing.Point(3, 3);
            this.headerLayoutPanel.Name = "headerLayoutPanel";
            this.headerLayoutPanel.RowCount = 1;
            this.headerLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.headerLayoutPanel.Size = new System.Drawing.Size(494, 54);
            this.headerLayoutPanel.TabIndex = 0;
            // 
            // categoryImage
            // 
            this.categoryImage.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.categoryImage.Location = new System.Drawing.Point(3, 3);
            this.categoryImage.Name = "categoryImage";
            this.categoryImage.Size = new System.Drawing.Size(48, 48);
            this.categoryImage.TabIndex = 0;
            this.categoryImage.TabStop = false;
            // 
            // titleLayoutPanel
            // 
            this.titleLayoutPanel.AutoSize = true;
            this.titleLayoutPanel.ColumnCount = 1;
            this.titleLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.titleLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.titleLayoutPanel.Controls.Add(this.categoryDescription, 0, 1);
            this.titleLayoutPanel.Controls.Add(this.categoryTitle, 0, 0);
            this.titleLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.titleLayoutPanel.Location = new System.Drawing.Point(57, 3);
            this.titleLayoutPanel.Name = "titleLayoutPanel";
            this.titleLayoutPanel.RowCount = 2;
            this.titleLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.titleLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.titleLayoutPanel.Size = new System.Drawing.Size(119, 48);
            this.titleLayoutPanel.TabIndex = 1;
            // 
            // categoryDescription
            // 
            this.categoryDescription.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.categoryDescription.ApplyDialogStyle = true;
            this.categoryDescription.AutoSize = true;
            this.categoryDescription.Location = new System.Drawing.Point(15, 29);
            this.categoryDescription.Margin = new System.Windows.Forms.Padding(15, 0, 3, 0);
            this.categoryDescription.Name = "categoryDescription";
            this.categoryDescription.Size = new System.Drawing.Size(101, 13);
            this.categoryDescription.TabIndex = 1;
            this.categoryDescription.Text = "categoryDescription";
            this.categoryDescription.UseMnemonic = false;
            // 
            // categoryTitle
            // 
            this.categoryTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.categoryTitle.ApplyDialogStyle = true;
            this.categoryTitle.AutoSize = true;
            this.categoryTitle.Location = new System.Drawing.Point(15, 5);
            this.categoryTitle.Margin = new System.Windows.Forms.Padding(15, 0, 3, 0);
            this.categoryTitle.Name = "categoryTitle";
            this.categoryTitle.Size = new System.Drawing.Size(68, 13);
            this.categoryTitle.TabIndex = 0;
            this.categoryTitle.Text = "categoryTitle";
            this.categoryTitle.UseMnemonic = false;
            // 
            // saveButton
            // 
            this.saveButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.saveButton.ApplyDialogStyle = true;
            this.saveButton.AutoSize = true;
            this.saveButton.Location = new System.Drawing.Point(409, 15);
            this.saveButton.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(75, 23);
            this.saveButton.TabIndex = 2;
            this.saveButton.Text = "saveButton";
            this.saveButton.ToolTipText = "";
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // scrollingPanel
            // 
            this.scrollingPanel.AutoScroll = true;
            this.scrollingPanel.Controls.Add(this.mainPanel);
            this.scrollingPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scrollingPanel.Location = new System.Drawing.Point(3, 66);
            this.scrollingPanel.Name = "scrollingPanel";
            this.scrollingPanel.Size = new System.Drawing.Size(494, 331);
            this.scrollingPanel.TabIndex = 6;
            this.scrollingPanel.ThisThumbScroll = true;
            // 
            // mainPanel
            // 
            this.mainPanel.AutoSize = true;
            this.mainPanel.ColumnCount = 1;
            this.mainPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.mainPanel.Controls.Add(this.changedSmartGroupBox, 0, 4);
            this.mainPanel.Controls.Add(this.originalSmartGroupBox, 0, 1);
            this.mainPanel.Controls.Add(this.newSmartGroupBox, 0, 2);
            this.mainPanel.Controls.Add(this.removedSmartGroupBox, 0, 3);
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.mainPanel.Location = new System.Drawing.Point(0, 0);
            this.mainPanel.Margin = new System.Windows.Forms.Padding(0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.RowCount = 5;
            this.mainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainPanel.Size = new System.Drawing.Size(494, 157);
            this.mainPanel.TabIndex = 5;
            // 
            // changedSmartGroupBox
            // 
            this.changedSmartGroupBox.AutoSize = true;
            this.changedSmartGroupBox.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.changedSmartGroupBox.Controls.Add(this.changedTablePanel);
            this.changedSmartGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.changedSmartGroupBox.Location = new System.Drawing.Point(3, 135);
            this.changedSmartGroupBox.Name = "changedSmartGroupBox";
            this.changedSmartGroupBox.Size = new System.Drawing.Size(488, 19);
            this.changedSmartGroupBox.TabIndex = 3;
            this.changedSmartGroupBox.TabStop = false;
            this.changedSmartGroupBox.Text = "changedSmartGroupBox";
            this.changedSmartGroupBox.Visible = false;
            // 
            // changedTablePanel
            // 
            this.changedTablePanel.AutoSize = true;
            this.changedTablePanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.changedTablePanel.ColumnCount = 2;
            this.changedTablePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.changedTablePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.changedTablePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.changedTablePanel.Location = new System.Drawing.Point(3, 16);
            this.changedTablePanel.Name = "changedTablePanel";
            this.changedTablePanel.RowCount = 1;
            this.changedTablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.changedTablePanel.Size = new System.Drawing.Size(482, 0);
            this.changedTablePanel.TabIndex = 0;
            // 
            // originalSmartGroupBox
            // 
            this.originalSmartGroupBox.AutoSize = true;
            this.originalSmartGroupBox.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.originalSmartGroupBox.Controls.Add(this.originalTablePanel);
            this.originalSmartGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.originalSmartGroupBox.Location = new System.Drawing.Point(3, 3);
            this.originalSmartGroupBox.Name = "originalSmartGroupBox";
            this.originalSmartGroupBox.Size = new System.Drawing.Size(488, 32);
            this.originalSmartGroupBox.TabIndex = 0;
            this.originalSmartGroupBox.TabStop = false;
            this.originalSmartGroupBox.Text = "originalSmartGroupBox";
            // 
            // originalTablePanel
            // 
            this.originalTablePanel.AutoSize = true;
            this.originalTablePanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.originalTablePanel.ColumnCount = 1;
            this.originalTablePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.originalTablePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.originalTablePanel.Controls.Add(this.originalProfileLabel, 0, 0);
            this.originalTablePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.originalTablePanel.Location = new System.Drawing.Point(3, 16);
            this.originalTablePanel.Name = "originalTablePanel";
            this.originalTablePanel.RowCount = 1;
            this.originalTablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.originalTablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.originalTablePanel.Size = new System.Drawing.Size(482, 13);
            this.originalTablePanel.TabIndex = 0;
            // 
            // originalProfileLabel
            // 
            this.originalProfileLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.originalProfileLabel.ApplyDialogStyle = true;
            this.originalProfileLabel.AutoSizeVertical = true;
            this.originalProfileLabel.Location = new System.Drawing.Point(3, 0);
            this.originalProfileLabel.Name = "originalProfileLabel";
            this.originalProfileLabel.Size = new System.Drawing.Size(476, 13);
            this.originalProfileLabel.TabIndex = 0;
            this.originalProfileLabel.Text = "originalProfileLabel";
            this.originalProfileLabel.UseMnemonic = false;
            // 
            // newSmartGroupBox
            // 
            this.newSmartGroupBox.AutoSize = true;
            this.newSmartGroupBox.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.newSmartGroupBox.Controls.Add(this.newTablePanel);
            this.newSmartGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.newSmartGroupBox.Location = new System.Drawing.Point(3, 41);
            this.newSmartGroupBox.Name = "newSmartGroupBox";
            this.newSmartGroupBox.Size = new System.Drawing.Size(488, 41);
            this.newSmartGroupBox.TabIndex = 1;
            this.newSmartGroupBox.TabStop = false;
            this.newSmartGroupBox.Text = "newSmartGroupBox";
            // 
            // newTablePanel
            // 
            this.newTablePanel.AutoSize = true;
            this.newTablePanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.newTablePanel.ColumnCount = 2;
            this.newTablePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.newTablePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.newTablePanel.Controls.Add(this.noNewDevicesImage, 0, 0);
            this.newTablePanel.Controls.Add(this.noNewDevicesLabel, 1, 0);
            this.newTablePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.newTablePanel.Location = new System.Drawing.Point(3, 16);
            this.newTablePanel.Name = "newTablePanel";
            this.newTablePanel.RowCount = 1;
            this.newTablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.newTablePanel.Size = new System.Drawing.Size(482, 22);
            this.newTablePanel.TabIndex = 0;
            // 
            // noNewDevicesImage
            // 
            this.noNewDevicesImage.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.noNewDevicesImage.Location = new System.Drawing.Point(3, 3);
            this.noNewDevicesImage.Name = "noNewDevicesImage";
            this.noNewDevicesImage.Size = new System.Drawing.Size(16, 16);
            this.noNewDevicesImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.noNewDevicesImage.TabIndex = 0;
            this.noNewDevicesImage.TabStop = false;
            // 
            // noNewDevicesLabel
            // 
            this.noNewDevicesLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.noNewDevicesLabel.ApplyDialogStyle = true;
            this.noNewDevicesLabel.AutoSizeVertical = true;
            this.noNewDevicesLabel.Location = new System.Drawing.Point(25, 4);
            this.noNewDevicesLabel.Name = "noNewDevicesLabel";
            this.noNewDevicesLabel.Size = new System.Drawing.Size(454, 13);
            this.noNewDevicesLabel.TabIndex = 1;
            this.noNewDevicesLabel.Text = "noNewDevicesLabel";
            this.noNewDevicesLabel.UseMnemonic = false;
            // 
            // removedSmartGroupBox
            // 
            this.removedSmartGroupBox.AutoSize = true;
            this.removedSmartGroupBox.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.removedSmartGroupBox.Controls.Add(this.removedTablePanel);
            this.removedSmartGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.removedSmartGroupBox.Location = new System.Drawing.Point(3, 88);
            this.removedSmartGroupBox.Name = "removedSmartGroupBox";
            this.removedSmartGroupBox.Size = new System.Drawing.Size(488, 41);
            this.removedSmartGroupBox.TabIndex = 2;
            this.removedSmartGroupBox.TabStop = false;
            this.removedSmartGroupBox.Text = "removedSmartGroupBox";
            // 
            // removedTablePanel
            // 
            this.removedTablePanel.AutoSize = true;
            this.removedTablePanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.removedTablePanel.ColumnCount = 2;
            this.removedTablePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.removedTablePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.removedTablePanel.Controls.Add(this.noRemovedDevicesImage, 0, 0);
            this.removedTablePanel.Controls.Add(this.noRemovedDevicesLabel, 1, 0);
            this.removedTablePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.removedTablePanel.Location = new System.Drawing.Point(3, 16);
            this.removedTablePanel.Name = "removedTablePanel";
            this.removedTablePanel.RowCount = 1;
            this.removedTablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.removedTablePanel.Size = new System.Drawing.Size(482, 22);
            this.removedTablePanel.TabIndex = 0;
            // 
            // noRemovedDevicesImage
            // 
            this.noRemovedDevicesImage.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.noRemovedDevicesImage.Location = new System.Drawing.Point(3, 3);
            this.noRemovedDevicesImage.Name = "noRemovedDevicesImage";
            this.noRemovedDevicesImage.Size = new System.Drawing.Size(16, 16);
            this.noRemovedDevicesImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.noRemovedDevicesImage.TabIndex = 0;
            this.noRemovedDevicesImage.TabStop = false;
            // 
            // noRemovedDevicesLabel
            // 
            this.noRemovedDevicesLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.noRemovedDevicesLabel.ApplyDialogStyle = true;
            this.noRemovedDevicesLabel.AutoSizeVertical = true;
            this.noRemovedDevicesLabel.Location = new System.Drawing.Point(25, 4);
            this.noRemovedDevicesLabel.Name = "noRemovedDevicesLabel";
            this.noRemovedDevicesLabel.Size = new System.Drawing.Size(454, 13);
            this.noRemovedDevicesLabel.TabIndex = 1;
            this.noRemovedDevicesLabel.Text = "noRemovedDevicesLabel";
            this.noRemovedDevicesLabel.UseMnemonic = false;
            // 
            // SystemProfilePage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.Controls.Add(this.bodyLayoutPanel);
            this.Name = "SystemProfilePage";
            this.Size = new System.Drawing.Size(500, 400);
            this.bodyLayoutPanel.ResumeLayout(false);
            this.bodyLayoutPanel.PerformLayout();
            this.headerLayoutPanel.ResumeLayout(false);
            this.headerLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.categoryImage)).EndInit();
            this.titleLayoutPanel.ResumeLayout(false);
            this.titleLayoutPanel.PerformLayout();
            this.scrollingPanel.ResumeLayout(false);
            this.scrollingPanel.PerformLayout();
            this.mainPanel.ResumeLayout(false);
            this.mainPanel.PerformLayout();
            this.changedSmartGroupBox.ResumeLayout(false);
            this.changedSmartGroupBox.PerformLayout();
            this.originalSmartGroupBox.ResumeLayout(false);
            this.originalSmartGroupBox.PerformLayout();
            this.originalTablePanel.ResumeLayout(false);
            this.newSmartGroupBox.ResumeLayout(false);
            this.newSmartGroupBox.PerformLayout();
            this.newTablePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.noNewDevicesImage)).EndInit();
            this.removedSmartGroupBox.ResumeLayout(false);
            this.removedSmartGroupBox.PerformLayout();
            this.removedTablePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.noRemovedDevicesImage)).EndInit();
            this.ResumeLayout(false);

        }

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Objects held in components are disposed only when disposing is true. The base call
            // runs in both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

    }
}
