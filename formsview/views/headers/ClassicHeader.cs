/*
 * Builds a header control with three stacked rows: a navigation toolbar, a row of product and
 * serial details, and a 70-pixel banner with a logo and title. The constructor builds the
 * controls, sets localized icons and tooltips, fills the banner and details rows from app settings
 * and device data, and lists the device types. It also subscribes to the action manager's
 * page-executed event; each page action then rebuilds the history combo and sets whether the
 * toolbar and back button are enabled. Toolbar clicks send new actions to the same action manager.
 * Dispose removes the subscription.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using asapi;
using meldanix.controllers;
using meldanix.controllers.actions.utility;
using PelviMex.Actions;
using meldanix.helpers.externalinterfaces;
using meldanix.models.properties;
using meldanix.models.version;
using meldanix.views.custom.controls;
using meldanix.views.custom.utilities;
using formsview.controllers.actions.pagenav;
using formsview.views.contextmenu;

namespace formsview.views.headers {
    /// <summary>
    /// Displays a solvorix header banner.
    /// </summary>
    internal class ClassicHeader : UserControl {
        private IContainer components;
        private ComboBox historyCombo;
        private DoubleBufferedTableLayoutPanel mainTableLayoutPanel;
        private DoubleBufferedTableLayoutPanel dropDownPanel;
        private DoubleBufferedTableLayoutPanel bannerTableLayoutPanel;
        private ComboBox deviceTypeCombo;
        private SmartButton homeButton;
        private SmartButton backButton;
        private SmartButton refreshButton;
        private SmartButton findButton;
        private DoubleBufferedTableLayoutPanel productSerialTableLayoutPanel;
        private SmartButton helpButton;
        private PictureBox headerPicture;
        /// <summary>
        /// Created once per header; the help button shows its strip each time it is clicked.
        /// </summary>
        private HelpContextMenu helpMenu = new HelpContextMenu();
        /// <summary>
        /// Read once at construction; both halves of the toolbar background are painted from this
        /// color.
        /// </summary>
        private Color fadeColor = AppSetting.COLOR_HEADER_FADE_BACKCOLOR.ColorValue;
        /// <summary>
        /// Starts as the left-to-right banner image; the constructor replaces it with the
        /// right-to-left variant when the language is right-to-left.
        /// </summary>
        private Image headerRight = AppSetting.IMAGES_HEADER_RIGHTBANNER.ImageValue;
        private static MeldanixLog LOG = MeldanixLog.GetLogger(typeof(ClassicHeader));

        /// <summary>
        /// Constructor
        /// </summary>
        public ClassicHeader() {
            InitializeComponent();

            // The action manager holds a reference to this control through this handler until
            // Dispose removes it.
            MainController.Instance.ActionManager.OnPageActionExecuted +=
                new EventHandler<PageActionExecutedEvtArgs>(OnPageActionExecuted);

            SetStyle(ControlStyles.AllPaintingInWmPaint, true);

            refreshButton.Image = ImageManagerFactory.GetImage32("refresh");
            refreshButton.ToolTipText = MeldanixLocalization.GetString("CUIWindow.refreshToolTip");

            // The back arrow points the other way in right-to-left languages, so it still points
            // toward the previous page.
            if (!MeldanixLocalization.IsRTLLanguage) {
                backButton.Image = ImageManagerFactory.GetImage32("arrow_left");
            }
            else {
                backButton.Image = ImageManagerFactory.GetImage32("arrow_right");
            }

            backButton.ToolTipText = MeldanixLocalization.GetString("CUIWindow.backToolTipText");

            homeButton.Image = ImageManagerFactory.GetImage32("home");
            homeButton.ToolTipText = MeldanixLocalization.GetString("CUIWindow.homeToolTip");

            helpButton.Image = ImageManagerFactory.GetImage32("help");
            helpButton.ToolTipText = MeldanixLocalization.GetString("HelpWindow.title");

            findButton.Text = MeldanixLocalization.GetString("find");
            findButton.ToolTipText = MeldanixLocalization.GetString("findADevice");

            // Must run after InitializeComponent, because it adds labels to bannerTableLayoutPanel
            // at column 1, next to the header picture in column 0.
            SetBannerText();

            // The logo is used only when both conditions hold: the locale's customer string equals
            // this fixed value and customization reports IsSolvorix. Otherwise the configured left
            // banner image is used.
            if (asapicsharp.locale().customer() == "ixvevo" && MainController.Instance.CustomizationManager.IsSolvorix) {
                headerPicture.Image = ImageManagerFactory.GetImage("solvorix_logo");
            }
            else {
                headerPicture.Image = AppSetting.IMAGES_HEADER_LEFTBANNER.ImageValue;
            }
            // The picture box's width follows the chosen image's width.
            headerPicture.Width = headerPicture.Image.Width;

            if (MeldanixLocalization.IsRTLLanguage) {
                headerRight = AppSetting.IMAGES_HEADER_RIGHTBANNER_RTL.ImageValue;
            }

            HandleProductSerialNumber();
            RefreshDeviceTypeComboBox();

        }

        /// <summary>
        /// The title always goes in banner column 1. When the version is shown, a nested one-column
        /// panel stacks the title (row 0, 35 px) above the version string (row 1, 18 px). Otherwise
        /// the title label goes straight into the cell.
        /// </summary>
        private void SetBannerText() {
            if (AppSetting.SHOW_HEADER_VERSION.BoolValue) {
                DoubleBufferedTableLayoutPanel vertTableLayoutPanel = new DoubleBufferedTableLayoutPanel();
                vertTableLayoutPanel.RowCount = 2;
                vertTableLayoutPanel.ColumnCount = 1;
                vertTableLayoutPanel.Dock = DockStyle.Fill;
                vertTableLayoutPanel.BackColor = Color.Transparent;

                SmartLabel titleLabel = new SmartLabel();
                titleLabel.Anchor = AnchorStyles.Left | AnchorStyles.Right;
                titleLabel.Antialiased = true;
                titleLabel.AutoSize = false;
                titleLabel.BackColor = Color.Transparent;
                titleLabel.Height = 35;
                titleLabel.Margin = new Padding(3);
                titleLabel.SmartFont = new SmartFont(SmartFontSize.Largest, SmartFontStyle.Bold);
                titleLabel.Text = MeldanixLocalization.GetString("title");
                titleLabel.UseDynamicFontSize = true;
                vertTableLayoutPanel.Controls.Add(titleLabel, 0, 0);

                SmartLabel versionLabel = new SmartLabel();
                versionLabel.Anchor = AnchorStyles.Left | AnchorStyles.Right;
                versionLabel.Antialiased = true;
                versionLabel.AutoSize = false;
                versionLabel.Height = 18;
                versionLabel.Margin = new Padding(6, 3, 3, 3);
                versionLabel.SmartFont = new SmartFont(SmartFontSize.Larger, SmartFontStyle.Bold);
                versionLabel.Text = VersionUtility.GetMajorMinorBuildIDRevision();
                vertTableLayoutPanel.Controls.Add(versionLabel, 0, 1);

                bannerTableLayoutPanel.Controls.Add(vertTableLayoutPanel, 1, 0);
            }
            else {
                SmartLabel titleLabel = new SmartLabel();
                titleLabel.Anchor = AnchorStyles.Left | AnchorStyles.Right;
                titleLabel.Antialiased = true;
                titleLabel.AutoSize = false;
                titleLabel.BackColor = Color.Transparent;
                titleLabel.Height = 35;
                titleLabel.Margin = new Padding(3);
                titleLabel.SmartFont = new SmartFont(SmartFontSize.Largest, SmartFontStyle.Bold);
                titleLabel.Text = MeldanixLocalization.GetString("title");
                titleLabel.UseDynamicFontSize = true;
                bannerTableLayoutPanel.Controls.Add(titleLabel, 1, 0);
            }
        }

        /// <summary>
        /// OEM device data comes first; the configured specification string is used only when no
        /// OEMInfo device exists. When the setting is off, the whole details row is hidden.
        /// </summary>
        private void HandleProductSerialNumber() {
            if (AppSetting.SHOW_PRODUCT_SERIAL_NUMBER.BoolValue) {
                if (!Display_OEM()) {
                    Display_OTS();
                }
            }
            else {
                productSerialTableLayoutPanel.Visible = false;
            }
        }

        /// <summary>
        /// Returns the property value as a string. When no such property is found, it logs the
        /// capability and key and returns an empty string, so the header still shows the title with
        /// a blank value.
        /// </summary>
        private String GetProperty(DeviceCapability dc, string propKey) {
            DeviceProperty dp = asapicsharp.findDeviceProperty(dc, propKey);
            if (dp != null)
                return dp.value().toString();
            else
                LOG.Error("ClassicHeader::GetProperty - failed to get property from asapi, devcap = " + dc.toString() + ", prop = " + propKey);
            return "";
        }

        /// <summary>
        /// Each setting entry is separated by ';' and its fields by ','. With two fields the second
        /// is shown as given; with three or more, fields 1 and 2 name a capability and a property
        /// key, and any later fields are ignored. Example: "K1,abc;K2,Cap,Prop" shows the localized
        /// K1 with "abc", then the localized K2 with the value of Prop on Cap. An entry with one
        /// field is skipped.
        /// </summary>
        private void Display_OTS()
        {
            string hardwareDetail = AppSetting.HEADER_SYSINFO_SPECIFICATION.StringValue;
            if (string.IsNullOrEmpty(hardwareDetail))
                return;

            foreach (string detail in hardwareDetail.Split(new char[] { ';' }))
            {
                var configuration = detail.Split(',');
                if (configuration.Length < 2)
                    continue;
                var title = MeldanixLocalization.GetString(configuration[0]);
                string val;
                if (configuration.Length == 2)
                {
                   val = configuration[1];
                }
                else
                {
                    val = GetProperty(DeviceCapability.getConstantByString(configuration[1]), configuration[2]);
                }
                AddHeaderString(title, val);                
            }

            // The link text is added after all detail pairs, so it appears last in the row. The
            // URL is read again from the setting at click time.
            if(AppSetting.UPGRADE_WARRANTY_LINK.StringValue != null) 
                AddHeaderLink(
                    MeldanixLocalization.GetString("header.update.warranty.link"),
                    (a, b) => {
                        MainController.Instance.ActionManager.Execute(new LaunchWebPage(AppSetting.UPGRADE_WARRANTY_LINK.StringValue));
                    }
                );
        }

        #region Informational Section Content Methods Section

        /// <summary>
        /// Returns false only when no OEMInfo device exists. A device with none of the three
        /// properties still returns true and adds nothing, so the specification fallback does not
        /// run.
        /// </summary>
        private Boolean Display_OEM() {
            Device dev = asapicsharp.firstDevice(DeviceCapability.OEMInfo());
            if (dev == null) {
                LOG.Error("No OEMInfo device present to retrieve product and serial number information.");
                return false;
            }

            // Display the Model Name (if we're configured to do so)
            if (AppSetting.SHOW_PRODUCT_MODEL_NUMBER.BoolValue) {
                DeviceProperty dp = dev.property("OEMModel");
                if (dp != null)
                    AddHeaderString(MeldanixLocalization.GetString("SysinfoBand.ModelName"), dp.value().toString());
            }

            // Display Product Number
            DeviceProperty oemProd = dev.property("OEMProduct");
            if (oemProd != null)
                AddHeaderString(MeldanixLocalization.GetString("SysinfoBand.ProductNumber"), oemProd.value().toString());

            // Display Serial Number
            DeviceProperty oemSerial = dev.property("OEMSerial");
            if (oemSerial != null)
                AddHeaderString(MeldanixLocalization.GetString("SysinfoBand.SerialNumber"), oemSerial.value().toString());

            return true;
        }

        /// <summary>
        /// The details panel has one row and grows by adding columns, so each call adds two cells
        /// side by side. Two calls produce "Key1:" value1 "Key2:" value2 across one line.
        /// </summary>
        private void AddHeaderString(string key, string value) {
            SmartLabel productLabel = new SmartLabel();
            productLabel.Text = key + ":";
            productLabel.SmartFont = new SmartFont(SmartFontSize.Small,
                SmartFontStyle.Bold);
            productLabel.AutoSize = true;
            productSerialTableLayoutPanel.Controls.Add(productLabel);

            SmartLabel product = new SmartLabel();
            product.Text = value;
            product.AutoSize = true;

            productSerialTableLayoutPanel.Controls.Add(product);
        }

        /// <summary>
        /// Adds a single cell, with no key label, to the same growing row of the details panel.
        /// </summary>
        private void AddHeaderLink(string text, LinkLabelLinkClickedEventHandler linkClicked)
        {
            SmartLinkLabel productLabel = new SmartLinkLabel();
            productLabel.Text = text;
            productLabel.SmartFont = new SmartFont(SmartFontSize.Small);
            productLabel.AutoSize = true;
            productLabel.LinkClicked += linkClicked;
            productSerialTableLayoutPanel.Controls.Add(productLabel);
        }
        #endregion


        #region History List Methods Section

        /// <summary>
        /// Collects one entry per device type that has at least one test. Devices with no first
        /// test are left out, so the list shows only types with tests.
        /// </summary>
        private void RefreshDeviceTypeComboBox() {
            deviceTypeCombo.Items.Clear();

            List<DeviceCapabilityItem> devCaps = new List<DeviceCapabilityItem>();
            for (uint i = 0; i < asapicsharp.deviceCount(); i++) {
                Device dev = asapicsharp.deviceByIndex(i);
                DeviceCapabilityItem item = new DeviceCapabilityItem(dev.deviceType());
                // Contains uses the item's IEquatable Equals, so two capabilities with the same
                // localized description count as one entry.
                if (!devCaps.Contains(item) && (dev.firstTest() != null)) {
                    devCaps.Add(item);
                }
            }
            devCaps.Sort();

            // This label is never shown; it only measures text in the default font so the
            // drop-down can be made wide enough for the longest entry.
            Label calc = new Label();
            calc.Font = SmartFont.DefaultFont;
            // Calculate the items
            foreach (DeviceCapabilityItem item in devCaps) {
                calc.Text = item.ToString();
                // Takes the widest text plus 20 pixels. Because of Math.Max the width only grows;
                // for example, a 150-pixel preferred width makes the drop-down at least 170.
                deviceTypeCombo.DropDownWidth = Math.Max(deviceTypeCombo.DropDownWidth, calc.PreferredWidth + 20);
                deviceTypeCombo.Items.Add(item);
            }
        }

        /// <summary>
        /// When a page action has been executed, update the history box.
        /// </summary>
        internal void OnPageActionExecuted(Object source, PageActionExecutedEvtArgs args) {
            // Inserting each entry at index 0 reverses the enumeration order, so the last history
            // entry enumerated ends up at the top.
            historyCombo.Items.Clear();
            foreach (IAction action in MainController.Instance.ActionManager.PageHistory) {
                historyCombo.Items.Insert(0, new SmartComboBoxItem(action, (action as IAction).HeaderString));
            }
            // An action kept out of history is still put at the top, so the combo shows the page
            // being displayed.
            if (!args.PageAction.RecordInHistory) {
                historyCombo.Items.Insert(0, new SmartComboBoxItem(args.PageAction, (args.PageAction as IAction).HeaderString));
            }

            // Detaching the handler while forcing index 0 stops the selection change from
            // executing the top action again.
            historyCombo.SelectedIndexChanged -= comboBox1_SelectedIndexChanged;
            historyCombo.SelectedIndex = 0;
            historyCombo.SelectedIndexChanged += comboBox1_SelectedIndexChanged;

            IPageAction pageaction = args.PageAction;
            // The whole toolbar is disabled only while a page reports DiagnosticsTestRun; any
            // other action, including one that is not IPageActionEx, enables it again.
            dropDownPanel.Enabled = !(pageaction is IPageActionEx ? (pageaction as IPageActionEx).DiagnosticsTestRun : false);
            // Going back needs at least two entries: the current page and one before it.
            backButton.Enabled = MainController.Instance.ActionManager.PageHistory.Count > 1;
        }

        #endregion

        #region Component UI Event Methods Section

        /// <summary>
        /// Occurs when the user clicks on an item in the history list.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e) {
            SmartComboBoxItem comboItem = historyCombo.SelectedItem as SmartComboBoxItem;
            MainController.Instance.ActionManager.Execute(comboItem.Tag as IAction);
        }

        private void refreshItem_Click(object sender, EventArgs e) {
            Boolean recordInHistory = true;
            // The second constructor argument records this enumeration in page history.
            MainController.Instance.ActionManager.Execute(new EnumerateHardwareAction(true, recordInHistory));
        }

        private void backButton_Click(object sender, EventArgs e) {
            MainController.Instance.ActionManager.PageHistory.GotoPreviousPage();
        }

        private void home_Click(object sender, EventArgs e) {
            MainController.Instance.ActionManager.Execute(new ShowHomePage());
        }

        /// <summary>
        /// The device-type combo has no selection handler of its own, so choosing a type has no
        /// effect until Find is pressed.
        /// </summary>
        private void findButton_Click(object sender, EventArgs e) {
            DeviceTypeDropDownChanged();
        }

        private void DeviceTypeDropDownChanged() {
            // With nothing selected, Find does nothing.
            if (deviceTypeCombo.SelectedItem != null) {
                DeviceCapabilityItem item = (DeviceCapabilityItem)(deviceTypeCombo.SelectedItem);
                MainController.Instance.ActionManager.Execute(new ShowDevicePage(item.Capability));
            }
        }

        private void helpButton_Click(object sender, EventArgs e) {
            // The menu opens at the button's lower-left corner: x 0 and y equal to the button's
            // height.
            helpMenu.GetHelpContextMenuStrip().Show(sender as Button, 0, (sender as Button).Height);
        }

        /// <summary>
        /// The top half is painted solid with fadeColor and the bottom half with a vertical (90°)
        /// gradient from fadeColor to the control's BackColor. For a 44-pixel panel, the solid part
        /// covers y 0–21 and the gradient part starts at y 22.
        /// </summary>
        private void dropDownPanel_Paint(object sender, PaintEventArgs e) {
            Graphics g = e.Graphics;
            Rectangle rect = new Rectangle();
            rect.Height = dropDownPanel.ClientRectangle.Height / 2;
            rect.Width = dropDownPanel.ClientRectangle.Width;
            Brush brush1 = new SolidBrush(fadeColor);
            // The gradient is built from the rectangle while it still covers the top half; the
            // rectangle is moved down only after that.
            Brush brush2 = new LinearGradientBrush(rect,
                        fadeColor, BackColor, 90f, true);
            g.FillRectangle(brush1, rect);
            rect.Y = dropDownPanel.ClientRectangle.Height / 2;
            g.FillRectangle(brush2, rect);
        }

        private void bannerTableLayoutPanel_Paint(object sender, PaintEventArgs e) {
            Graphics g = e.Graphics;

            // Clears the whole banner to BackColor first, so the image and lines are drawn on a
            // plain background.
            g.FillRectangle(new SolidBrush(BackColor), bannerTableLayoutPanel.ClientRectangle);

            Image image = headerRight;
            if (image != null) {
                // The right banner image is right-aligned when the panel is wider than it; for
                // example, width 659 and image width 200 give x = 459. Otherwise it is drawn at x
                // 0.
                float x = bannerTableLayoutPanel.ClientRectangle.Width > image.Width ?
                    bannerTableLayoutPanel.ClientRectangle.Width - image.Width : 0;

                // Right-to-left layouts always pin the image to the left edge.
                if (MeldanixLocalization.IsRTLLanguage) {
                    x = 0;
                }

                g.DrawImage(image, x, 0, image.Width, image.Height);
            }

            // The last visible row of pixels; with the 70-pixel banner at Y 0 this is 69.
            int yLine = bannerTableLayoutPanel.ClientRectangle.Y + bannerTableLayoutPanel.ClientRectangle.Height - 1;
            Point p1 = new Point(0,
                bannerTableLayoutPanel.ClientRectangle.Y);
            Point p2 = new Point(bannerTableLayoutPanel.ClientRectangle.Width,
                bannerTableLayoutPanel.ClientRectangle.Y);
            g.DrawLine(Pens.LightGray, p1, p2);

            // Underline for Banner
            p1 = new Point(0, yLine);
            p2 = new Point(bannerTableLayoutPanel.ClientRectangle.Width, yLine);
            g.DrawLine(Pens.LightGray, p1, p2);
        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            // Removing a new delegate works because delegate equality compares the target and the
            // method, so this removes the handler the constructor added.
            MainController.Instance.ActionManager.OnPageActionExecuted -=
                new EventHandler<PageActionExecutedEvtArgs>(OnPageActionExecuted);
            base.Dispose(disposing);
        }

        /// <summary>
        /// Main panel rows, top to bottom: row 0 is the toolbar, row 1 is the details panel, row 2
        /// is the banner at a fixed 70 px. Toolbar columns: home, back, history (stretches to fill
        /// the width), device type, find, refresh, help.
        /// </summary>
        private void InitializeComponent() {
            this.components = new Container();
            this.mainTableLayoutPanel = new DoubleBufferedTableLayoutPanel(this.components);
            this.dropDownPanel = new DoubleBufferedTableLayoutPanel(this.components);
            this.historyCombo = new ComboBox();
            this.deviceTypeCombo = new ComboBox();
            this.homeButton = new SmartButton();
            this.backButton = new SmartButton();
            this.findButton = new SmartButton();
            this.refreshButton = new SmartButton();
            this.helpButton = new SmartButton();
            this.bannerTableLayoutPanel = new DoubleBufferedTableLayoutPanel(this.components);
            this.headerPicture = new PictureBox();
            this.productSerialTableLayoutPanel = new DoubleBufferedTableLayoutPanel(this.components);
            this.mainTableLayoutPanel.SuspendLayout();
            this.dropDownPanel.SuspendLayout();
            this.bannerTableLayoutPanel.SuspendLayout();
            ((ISupportInitialize)(this.headerPicture)).BeginInit();
            this.SuspendLayout();
            // 
            // mainTableLayoutPanel
            // 
            this.mainTableLayoutPanel.AutoSize = true;
            this.mainTableLayoutPanel.ColumnCount = 1;
            this.mainTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.mainTableLayoutPanel.Controls.Add(this.dropDownPanel, 0, 0);
            this.mainTableLayoutPanel.Controls.Add(this.bannerTableLayoutPanel, 0, 2);
            this.mainTableLayoutPanel.Controls.Add(this.productSerialTableLayoutPanel, 0, 1);
            this.mainTableLayoutPanel.Dock = DockStyle.Fill;
            this.mainTableLayoutPanel.Location = new Point(0, 0);
            this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            this.mainTableLayoutPanel.RowCount = 3;
            this.mainTableLayoutPanel.RowStyles.Add(new RowStyle());
            this.mainTableLayoutPanel.RowStyles.Add(new RowStyle());
            this.mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 70F));
            this.mainTableLayoutPanel.Size = new Size(659, 124);
            this.mainTableLayoutPanel.TabIndex = 4;
            // 
            // dropDownPanel
            // 
            this.dropDownPanel.AutoSize = true;
            this.dropDownPanel.ColumnCount = 7;
            this.dropDownPanel.ColumnStyles.Add(new ColumnStyle());
            this.dropDownPanel.ColumnStyles.Add(new ColumnStyle());
            this.dropDownPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.dropDownPanel.ColumnStyles.Add(new ColumnStyle());
            this.dropDownPanel.ColumnStyles.Add(new ColumnStyle());
            this.dropDownPanel.ColumnStyles.Add(new ColumnStyle());
            this.dropDownPanel.ColumnStyles.Add(new ColumnStyle());
            this.dropDownPanel.Controls.Add(this.historyCombo, 2, 0);
            this.dropDownPanel.Controls.Add(this.deviceTypeCombo, 3, 0);
            this.dropDownPanel.Controls.Add(this.homeButton, 0, 0);
            this.dropDownPanel.Controls.Add(this.backButton, 1, 0);
            this.dropDownPanel.Controls.Add(this.findButton, 4, 0);
            this.dropDownPanel.Controls.Add(this.refreshButton, 5, 0);
            this.dropDownPanel.Controls.Add(this.helpButton, 6, 0);
            this.dropDownPanel.Dock = DockStyle.Fill;
            this.dropDownPanel.Location = new Point(0, 0);
            this.dropDownPanel.Margin = new Padding(0);
            this.dropDownPanel.Name = "dropDownPanel";
            this.dropDownPanel.RowCount = 1;
            this.dropDownPanel.RowStyles.Add(new RowStyle());
            this.dropDownPanel.Size = new Size(659, 44);
            this.dropDownPanel.TabIndex = 4;
            this.dropDownPanel.Paint += new PaintEventHandler(this.dropDownPanel_Paint);
            // 
            // historyCombo
            // 
            this.historyCombo.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.historyCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.historyCombo.FormattingEnabled = true;
            this.historyCombo.Location = new Point(91, 11);
            this.historyCombo.Name = "historyCombo";
            this.historyCombo.Size = new Size(248, 21);
            this.historyCombo.TabIndex = 3;
            this.historyCombo.SelectedIndexChanged += new EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // deviceTypeCombo
            // 
            this.deviceTypeCombo.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.deviceTypeCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.deviceTypeCombo.FormattingEnabled = true;
            this.deviceTypeCombo.Location = new Point(345, 11);
            this.deviceTypeCombo.Name = "deviceTypeCombo";
            this.deviceTypeCombo.Size = new Size(142, 21);
            this.deviceTypeCombo.TabIndex = 4;
            // 
            // homeButton
            // 
            this.homeButton.ApplyDialogStyle = true;
            this.homeButton.BackgroundImageLayout = ImageLayout.Stretch;
            this.homeButton.Cursor = Cursors.Hand;
            this.homeButton.Dock = DockStyle.Fill;
            this.homeButton.Location = new Point(3, 3);
            this.homeButton.Name = "homeButton";
            this.homeButton.Size = new Size(38, 38);
            this.homeButton.TabIndex = 1;
            this.homeButton.ToolTipText = "";
            this.homeButton.UseVisualStyleBackColor = true;
            this.homeButton.Click += new EventHandler(this.home_Click);
            // 
            // backButton
            // 
            this.backButton.ApplyDialogStyle = true;
            this.backButton.BackgroundImageLayout = ImageLayout.Stretch;
            this.backButton.Cursor = Cursors.Hand;
            this.backButton.Dock = DockStyle.Fill;
            this.backButton.Location = new Point(47, 3);
            this.backButton.Name = "backButton";
            this.backButton.Size = new Size(38, 38);
            this.backButton.TabIndex = 2;
            this.backButton.ToolTipText = "";
            this.backButton.UseVisualStyleBackColor = true;
            this.backButton.Click += new EventHandler(this.backButton_Click);
            // 
            // findButton
            // 
            this.findButton.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.findButton.ApplyDialogStyle = true;
            this.findButton.Cursor = Cursors.Hand;
            this.findButton.Location = new Point(493, 3);
            this.findButton.Name = "findButton";
            this.findButton.Size = new Size(75, 38);
            this.findButton.TabIndex = 5;
            this.findButton.Text = "Find";
            this.findButton.ToolTipText = "";
            this.findButton.UseVisualStyleBackColor = true;
            this.findButton.Click += new EventHandler(this.findButton_Click);
            // 
            // refreshButton
            // 
            this.refreshButton.ApplyDialogStyle = true;
            this.refreshButton.BackgroundImageLayout = ImageLayout.Stretch;
            this.refreshButton.Cursor = Cursors.Hand;
            this.refreshButton.Location = new Point(574, 3);
            this.refreshButton.Name = "refreshButton";
            this.refreshButton.Size = new Size(38, 38);
            this.refreshButton.TabIndex = 6;
            this.refreshButton.ToolTipText = "";
            this.refreshButton.UseVisualStyleBackColor = true;
            this.refreshButton.Click += new EventHandler(this.refreshItem_Click);
            // 
            // helpButton
            // 
            this.helpButton.ApplyDialogStyle = true;
            this.helpButton.BackgroundImageLayout = ImageLayout.Stretch;
            this.helpButton.Cursor = Cursors.Hand;
            this.helpButton.Location = new Point(618, 3);
            this.helpButton.Name = "helpButton";
            this.helpButton.Size = new Size(38, 38);
            this.helpButton.TabIndex = 7;
            this.helpButton.ToolTipText = "";
            this.helpButton.UseVisualStyleBackColor = true;
            this.helpButton.Click += new EventHandler(this.helpButton_Click);
            // 
            // bannerTableLayoutPanel
            // 
            this.bannerTableLayoutPanel.AutoSize = true;
            this.bannerTableLayoutPanel.BackgroundImageLayout = ImageLayout.None;
            this.bannerTableLayoutPanel.ColumnCount = 2;
            this.bannerTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.bannerTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.bannerTableLayoutPanel.Controls.Add(this.headerPicture, 0, 0);
            this.bannerTableLayoutPanel.Dock = DockStyle.Fill;
            this.bannerTableLayoutPanel.Location = new Point(0, 50);
            this.bannerTableLayoutPanel.Margin = new Padding(0);
            this.bannerTableLayoutPanel.MaximumSize = new Size(4000, 70);
            this.bannerTableLayoutPanel.Name = "bannerTableLayoutPanel";
            this.bannerTableLayoutPanel.RowCount = 1;
            this.bannerTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.bannerTableLayoutPanel.Size = new Size(659, 70);
            this.bannerTableLayoutPanel.TabIndex = 5;
            this.bannerTableLayoutPanel.Paint += new PaintEventHandler(this.bannerTableLayoutPanel_Paint);
            // 
            // headerPicture
            // 
            this.headerPicture.Anchor = AnchorStyles.None;
            this.headerPicture.BackColor = Color.Transparent;
            this.headerPicture.Location = new Point(13, 3);
            this.headerPicture.Margin = new Padding(13, 3, 3, 3);
            this.headerPicture.Name = "headerPicture";
            this.headerPicture.Size = new Size(64, 64);
            this.headerPicture.SizeMode = PictureBoxSizeMode.Zoom;
            this.headerPicture.TabIndex = 4;
            this.headerPicture.TabStop = false;
            // 
            // productSerialTableLayoutPanel
            // 
            this.productSerialTableLayoutPanel.Anchor = AnchorStyles.None;
            this.productSerialTableLayoutPanel.AutoSize = true;
            this.productSerialTableLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.productSerialTableLayoutPanel.ColumnCount = 1;
            this.productSerialTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.productSerialTableLayoutPanel.GrowStyle = TableLayoutPanelGrowStyle.AddColumns;
            this.productSerialTableLayoutPanel.Location = new Point(329, 47);
            this.productSerialTableLayoutPanel.Name = "productSerialTableLayoutPanel";
            this.productSerialTableLayoutPanel.RowCount = 1;
            this.productSerialTableLayoutPanel.RowStyles.Add(new RowStyle());
            this.productSerialTableLayoutPanel.Size = new Size(0, 0);
            this.productSerialTableLayoutPanel.TabIndex = 6;
            // 
            // ClassicHeader
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.AutoSize = true;
            this.Controls.Add(this.mainTableLayoutPanel);
            this.DoubleBuffered = true;
            this.Name = "ClassicHeader";
            this.Size = new Size(659, 124);
            this.mainTableLayoutPanel.ResumeLayout(false);
            this.mainTableLayoutPanel.PerformLayout();
            this.dropDownPanel.ResumeLayout(false);
            this.bannerTableLayoutPanel.ResumeLayout(false);
            ((ISupportInitialize)(this.headerPicture)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Utility class to add a Device to a DropDown. Used to do
        /// sorting by the device name.
        /// </summary>
        private class DeviceCapabilityItem : IComparable<DeviceCapabilityItem>,
            IEquatable<DeviceCapabilityItem> {

            /// <summary>
            /// The wrapped capability. Display, ordering and equality all go through its localized
            /// description, not the capability object itself.
            /// </summary>
            private DeviceCapability cap;

            public DeviceCapabilityItem(DeviceCapability cap) {
                this.cap = cap;
            }

            public override String ToString() {
                return cap.localizedDescription();
            }

            public DeviceCapability Capability {
                get { return cap; }
            }

            /// <summary>
            /// The device-type list is sorted by comparing localized descriptions as strings.
            /// </summary>
            public int CompareTo(DeviceCapabilityItem other) {
                return this.ToString().CompareTo(other.ToString());
            }

            /// <summary>
            /// Items are equal when their localized descriptions match; the list's Contains check
            /// depends on this.
            /// </summary>
            public bool Equals(DeviceCapabilityItem other) {
                return this.ToString().Equals(other.ToString());
            }
        }

    }
}
