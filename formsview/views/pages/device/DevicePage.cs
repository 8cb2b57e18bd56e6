/*
 * Builds a WinForms page with a header (icon, title, description) and one scrolling panel that
 * holds a grid of device and category tiles and a grid of external tool tiles. One constructor
 * lists every device that has a given capability and at least one test. The other walks a
 * category's top-level nodes: devices and sub-categories go into the tile list, and tool nodes go
 * straight to the tools grid. Both constructors chain to the parameterless one, so
 * InitializeComponent has built the panels before anything is placed. Tiles are sorted by name and
 * placed row by row, and the device grid re-flows between three and four columns as its width
 * changes. A one-shot timer sets the scroll area once layout has settled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Threading;

using asapi;

using meldanix.controllers;
using meldanix.helpers.Utilities;
using meldanix.helpers.externalinterfaces;
using meldanix.models.categorizer;
using meldanix.models.properties;
using meldanix.views.custom.controls;
using meldanix.views.pages.device;
using System.Xml.Serialization;
using meldanix.views.custom.utilities;
using System.Xml.Xsl;
using meldanix.helpers;

namespace formsview.views.pages.device {
    class DevicePage : UserControl {
        /// <summary>
        /// Width threshold in pixels at which deviceLayoutPanel_Resize switches between three and
        /// four columns.
        /// </summary>
        const int ARBITRARY_WIDTH = 690;
        /// <summary>
        /// Half-width of the band around ARBITRARY_WIDTH inside which resizes leave the column
        /// count alone.
        /// </summary>
        const int FUZZY_LENGTH    = 15;

        static MeldanixLog LOG = MeldanixLog.GetLogger(typeof(DevicePage));

        /// <summary>
        /// Next free column in the last row of deviceLayoutPanel; it wraps to 0 when it reaches
        /// ColumnCount.
        /// </summary>
        private int deviceColumn  = 0;
        /// <summary>
        /// Next free column in the last row of toolLayoutPanel. It follows the same wrapping rule
        /// as deviceColumn.
        /// </summary>
        private int toolColumn    = 0;
        private IContainer components;
        private DoubleBufferedTableLayoutPanel bodyLayoutPanel;
        private DoubleBufferedTableLayoutPanel headerLayoutPanel;
        private PictureBox categoryImage;
        private DoubleBufferedTableLayoutPanel titleLayoutPanel;
        private SmartLabel categoryTitle;
        private SmartLabel categoryDescription;
        private SeparatorLine separatorLine1;
        private DoubleBufferedTableLayoutPanel deviceLayoutPanel;
        private SmartLabel deviceTitle;
        private DoubleBufferedTableLayoutPanel toolLayoutPanel;
        private SmartLabel toolTitle;
        /// <summary>
        /// Tiles collected by the constructors; they only enter deviceLayoutPanel when
        /// addDeviceListToPage runs.
        /// </summary>
        private List<IDevicePageControl> devicePageControlList = new List<IDevicePageControl>();
        private DoubleBufferedPanel toolDevicePanel;
        /// <summary>
        /// Created with the page but only placed in the grid by DisplayWarning, when no tiles were
        /// collected.
        /// </summary>
        private EmptyDeviceWarningDoubleBufferedFlowLayoutPanel DeviceWarning = new EmptyDeviceWarningDoubleBufferedFlowLayoutPanel();
        /// <summary>
        /// Keys of the tool nodes seen so far. Used to skip duplicate tools and to decide whether
        /// the tools title stays visible.
        /// </summary>
        private List<string> toolKeys = new List<string>();

        /// <summary>
        /// Builds the controls and sets the title fonts; the other constructors rely on this
        /// running first.
        /// </summary>
        public DevicePage() {
            InitializeComponent();
            toolTitle.SmartFont = new SmartFont(SmartFontSize.Normal, SmartFontStyle.Bold);
            deviceTitle.SmartFont = new SmartFont(SmartFontSize.Normal, SmartFontStyle.Bold);
            categoryTitle.SmartFont = new SmartFont(SmartFontSize.Large, SmartFontStyle.Bold);
        }

        public DevicePage(DeviceCapability capability) : this() {
            categoryDescription.Text = MeldanixLocalization.GetString("AbstractDevicePage.description"); 
            categoryImage.Image =  ImageManagerFactory.GetImage48(capability.iconName());
            categoryTitle.Text  =  MeldanixLocalization.GetString("findADevice") + ": " + capability.localizedDescription();

            // With a device count of 0 the loop body never runs, the list stays empty and the
            // warning is shown.
            for(uint x = 0; x < asapicsharp.deviceCount(); x++) {
                Device d = asapicsharp.deviceByIndex(x);
                // Only devices that have the capability and at least one test are listed.
                if(d.capabilities().isCapable(capability) && d.firstTest() != null) {
                    IDevicePageControl c = new DeviceControl(d);
                    c.Dock = DockStyle.Fill;
                    devicePageControlList.Add(c);
                }
            }
            addDeviceListToPage();
            toolTitle.Text   = MeldanixLocalization.GetString("AbstractDevicePage.tools");
            deviceTitle.Text = MeldanixLocalization.GetString("devices");
            // This page has no tools, so the tools title is hidden.
            toolTitle.Visible = false;
            // The check runs after addDeviceListToPage, so the warning lands in the grid's last
            // row, which is row 1 when no tiles were added.
            if(devicePageControlList.Count == 0) {
                DisplayWarning();
            }
            resetScrollSize();
        }

        public DevicePage(CategoryNode category) : this() {
            if(!category.hasExplicitScript()) { 
                categoryDescription.Text =  MeldanixLocalization.GetString("AbstractDevicePage.description"); 
                categoryImage.Image =  ImageManagerFactory.GetImage48(category.icon()); 
                categoryTitle.Text = category.title();

                // This must run before addDeviceListToPage, because it fills
                // devicePageControlList; tool nodes are placed in the tools grid during this call.
                addCategoryToList(category);
                addDeviceListToPage();
                if(devicePageControlList.Count == 0) {
                    DisplayWarning();
                }
            } else {
                categoryDescription.Text = MeldanixLocalization.GetString("AbstractDevicePage.description"); 
                categoryImage.Image =  ImageManagerFactory.GetImage48(category.icon()); 
                categoryTitle.Text   =  MeldanixLocalization.GetString("findADevice") + ": " + category.title();

                // A category with an explicit script is shown as a single tile for itself; its
                // children are not listed, so toolKeys stays empty.
                IDevicePageControl c = new CategoryControl(category);
                c.Dock = DockStyle.Fill;
                devicePageControlList.Add(c);

                addDeviceListToPage();
            }
            toolTitle.Text   = MeldanixLocalization.GetString("AbstractDevicePage.tools");
            deviceTitle.Text = MeldanixLocalization.GetString("devices");

            // In the non-script branch, addToolToPage makes the title visible; it is hidden here
            // only when no tool key was recorded.
            if (toolKeys.Count == 0)
            {
                toolTitle.Visible = false;
            }

            resetScrollSize();
        }
 
        private void addCategoryToList(CategoryNode category) {
            IDevicePageControl childControl;
            foreach(ICategoryNode n in CategorizerUtility.GetListOfTopLevelNodes(category)) {
                // Reset for each node so that a node failing its checks doesn't add the previous
                // node's control again.
                childControl = null;

                if(n is DeviceNode) {
                    DeviceNode d = n as DeviceNode;
                    Test t = d.device().firstTest();
                    DeviceState ds = d.device().deviceState();
                    // A device is shown if it has a test or is not functional, and it must also
                    // pass IncludeDeviceNode.
                    if((t != null || ds.operatorNotEquals(DeviceState.FUNCTIONAL()))
                        && UtilIncludeDeviceNodeHacks.IncludeDeviceNode(d))
                    {
                        childControl = new DeviceControl(d);
                        childControl.Dock = DockStyle.Fill;
                    }
                } else if(n is CategoryNode) {
                    CategoryNode cn = n as CategoryNode;
                    // Sub-categories get a tile only when IsCategoryNodeOkToDisplay accepts them.
                    if(CategorizerUtility.IsCategoryNodeOkToDisplay(cn)) {
                        childControl = new CategoryControl(cn);
                        childControl.Dock = DockStyle.Fill;
                    }
                } else if( n is ToolNode) {
                    // Tool nodes go to the tools panel, never into devicePageControlList.
                    addToolToPage(n as ToolNode);
                }
                if( childControl != null ) { 
                    devicePageControlList.Add(childControl); 
                }
            }
        }

        /// <summary>
        /// Example with four columns and RowCount 2: five tiles fill row 1 at columns 0 to 3. For
        /// the fifth, deviceColumn equals 4, so RowCount becomes 3 and the tile goes to row 2,
        /// column 0.
        /// </summary>
        private void addDeviceListToPage() {
            // Tiles are sorted by Name before placement, so they appear in name order.
            devicePageControlList.Sort(new DevicePageControlComparerByName());
            foreach(IDevicePageControl d in devicePageControlList) {
                // deviceColumn is a field, so placement continues from where any earlier call
                // stopped.
                if(deviceColumn == deviceLayoutPanel.ColumnCount)  {
                    // A default RowStyle is added with each new row, so the new row sizes
                    // automatically like the first two rows.
                    deviceLayoutPanel.RowCount += 1;
                    deviceLayoutPanel.RowStyles.Add(new RowStyle());
                    deviceColumn = 0;
                }
                // Row 0 holds the devices title and RowCount starts at 2, so the first tiles go in
                // row 1.
                deviceLayoutPanel.Controls.Add(d as Control, deviceColumn++, deviceLayoutPanel.RowCount-1);
            }
        }

        private void addToolToPage(ToolNode t) {
            toolTitle.Visible = true;
            if(toolKeys.Contains(t.key())) {
                return;
            }
            // The key is recorded before the install check, so a tool that isn't installed still
            // counts toward toolKeys and keeps the tools title visible.
            toolKeys.Add(t.key());
            // The row advances when the column reaches ColumnCount, but the column only advances
            // when a tool is actually added.
            if(toolColumn == toolLayoutPanel.ColumnCount) {
                toolLayoutPanel.RowCount += 1;
                toolColumn = 0;
            }
			// A tile is created only when the executable file is found. Example: with toolColumn
			// at 3 of 4, the tool goes to column 3 and toolColumn becomes 4, so the next tool
			// starts a new row.
			if(CommandExistsInPathEnvironment(t.execCommand())) {
				ExternalToolControl e = new ExternalToolControl(t);
				toolLayoutPanel.Controls.Add(e, toolColumn++, toolLayoutPanel.RowCount-1);
				e.Dock = DockStyle.Fill;
			}
        }

		/// <summary>
		/// The command must include its extension, since File.Exists does not try PATHEXT. The
		/// current directory is tried first, then each PATH entry in order.
		/// </summary>
		private bool CommandExistsInPathEnvironment(string command) {
			// Check to see if there is an explicit reference to it.
			if(File.Exists(Environment.CurrentDirectory + @"\" + command)) {
				// A match in the current directory ends the search before PATH is read.
				return true;
			}
			// Gets the PATH variable
			string path = Environment.GetEnvironmentVariable("PATH");
			// Just in case, expand them.
			path = Environment.ExpandEnvironmentVariables(path);
			// Now attempt to divide them on ;
			string[] allEnvironmentVariables = path.Split(';');

			// Check to see if there is an explicit reference to it.
			if(File.Exists(Environment.CurrentDirectory + @"\" + command)) {
				return true;
			}
			// Each PATH entry is tried in the order it appears, and the first directory containing
			// the file wins.
			for (uint i = 0; i < allEnvironmentVariables.Length; i++) {
				// Now with each directory check if it contains the command
				string pathToFile = allEnvironmentVariables[i] + @"\" + command;
				if(File.Exists(pathToFile)) {
					return true;
				}
			}	
			// Reached only when neither the current directory nor any PATH entry holds the file.
			return false;
		}

        /// <summary>
        /// Returns null when no category has a matching child.
        /// </summary>
        private ICategoryNode findParent(ICategoryNode node) {
            // The handler is run over the whole categorizer tree from MainController's root;
            // handleCategory returns false once a match has been recorded.
            ParentFinderHandler pfh = new ParentFinderHandler(node);
            MainController.Instance.LinkPanelCategorizer.root().iterate(pfh);
            return pfh.Parent;
        }

        /// <summary>
        /// Wired in InitializeComponent, so every size change of the scrolling panel schedules a
        /// new scroll-size update.
        /// </summary>
        private void toolDevicePanel_Resize(object sender, EventArgs e) {
            resetScrollSize();
        }

        private void resetScrollSize() {
            // Each call creates its own timer; it stops on the first tick, so the update runs once
            // about 50 ms later, after layout has sized both panels.
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer();
            t.Interval = 50;
            t.Tick += (object a, EventArgs b) => {
                t.Stop();
                // Width 0 requests no horizontal scroll. The height is the two panel heights plus
                // 10, e.g. 120 + 50 + 10 = 180.
                toolDevicePanel.AutoScrollMinSize = new Size(0,
                          (deviceLayoutPanel.Size.Height)
                        + (toolLayoutPanel.Size.Height)
                        + 10);
            };
            t.Start();
        }

        /// <summary>
        /// The warning is placed at column 0 of the current last row and spans every column, so it
        /// takes the whole row under the title.
        /// </summary>
        private void DisplayWarning() {
            int columnIndex = 0;
            // The warning spans every column of the last row.
            this.deviceLayoutPanel.SetColumnSpan(DeviceWarning, this.deviceLayoutPanel.ColumnCount);
            this.deviceLayoutPanel.Controls.Add(this.DeviceWarning, columnIndex, this.deviceLayoutPanel.RowCount - 1);
            this.DeviceWarning.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Example: a width of 650 is 40 pixels from 690, which is outside the band and below the
        /// threshold, so three columns are used. A width of 700 is 10 pixels away, so nothing
        /// changes.
        /// </summary>
        private void deviceLayoutPanel_Resize(object sender, EventArgs e) {
            // Widths within 15 pixels of 690 (676 to 704) keep the current column count, so small
            // resizes near the switch point don't toggle between three and four columns.
            if(Math.Abs(deviceLayoutPanel.Width - ARBITRARY_WIDTH) < FUZZY_LENGTH) {
                return;
            }

            // Saved so the re-flow below runs only on an actual change of column count.
            int oldCount = deviceLayoutPanel.ColumnCount;
            // Below 690 pixels the grid uses three columns; 690 and above use four.
            if(deviceLayoutPanel.Width < ARBITRARY_WIDTH) {
                deviceLayoutPanel.ColumnCount = 3;
            } else {
                deviceLayoutPanel.ColumnCount = 4;
            }

            // Tiles are only re-flowed when the column count actually changed.
            if(oldCount != deviceLayoutPanel.ColumnCount) { 
                int currentColumn = 0;
                // Re-flow starts at row 1, below the title row.
                int currentRow    = 1;
                // Example: five tiles going from four columns to three take row 1, columns 0 to 2,
                // and row 2, columns 0 to 1. That leaves currentColumn at 2 and currentRow at 2,
                // so RowCount becomes 3.
                foreach(Control c in deviceLayoutPanel.Controls) {
                    // SmartLabel controls (the devices title, which spans every column) keep their
                    // cell; every other control is placed again in order, left to right.
                    if(!(c is SmartLabel)) { 
                        deviceLayoutPanel.SetRow(c,currentRow);
                        deviceLayoutPanel.SetColumn(c,currentColumn);
                        currentColumn++;
                        if(currentColumn >= deviceLayoutPanel.ColumnCount) {
                            currentColumn = 0;
                            currentRow++;
                        }
                    }
                }
                // The row count covers every row the re-flow used, including a partially filled last row.
                deviceLayoutPanel.RowCount = Math.Max(2, currentColumn > 0 ? currentRow + 1 : currentRow);
            }
        }

        /// <summary>
        /// components was created in InitializeComponent and passed to the double-buffered panels'
        /// constructors.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended while the controls are built. The body has a header row, a separator
        /// row and the scrolling panel. Inside that panel, the device grid is anchored to the top
        /// and the tool grid to the bottom. Each grid starts with four 25% columns and two rows,
        /// with its title spanning row 0.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.bodyLayoutPanel = new DoubleBufferedTableLayoutPanel(this.components);
            this.headerLayoutPanel = new DoubleBufferedTableLayoutPanel(this.components);
            this.categoryImage = new System.Windows.Forms.PictureBox();
            this.titleLayoutPanel = new DoubleBufferedTableLayoutPanel(this.components);
            this.categoryTitle = new meldanix.views.custom.controls.SmartLabel();
            this.categoryDescription = new meldanix.views.custom.controls.SmartLabel();
            this.separatorLine1 = new meldanix.views.custom.controls.SeparatorLine();
            this.toolDevicePanel = new DoubleBufferedPanel(this.components);
            this.deviceLayoutPanel = new DoubleBufferedTableLayoutPanel(this.components);
            this.deviceTitle = new meldanix.views.custom.controls.SmartLabel();
            this.toolLayoutPanel = new DoubleBufferedTableLayoutPanel(this.components);
            this.toolTitle = new meldanix.views.custom.controls.SmartLabel();
            this.bodyLayoutPanel.SuspendLayout();
            this.headerLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.categoryImage)).BeginInit();
            this.titleLayoutPanel.SuspendLayout();
            this.toolDevicePanel.SuspendLayout();
            this.deviceLayoutPanel.SuspendLayout();
            this.toolLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // bodyLayoutPanel
            // 
            this.bodyLayoutPanel.ColumnCount = 1;
            this.bodyLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.bodyLayoutPanel.Controls.Add(this.headerLayoutPanel, 0, 0);
            this.bodyLayoutPanel.Controls.Add(this.separatorLine1, 0, 1);
            this.bodyLayoutPanel.Controls.Add(this.toolDevicePanel, 0, 2);
            this.bodyLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bodyLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.bodyLayoutPanel.Name = "bodyLayoutPanel";
            this.bodyLayoutPanel.RowCount = 3;
            this.bodyLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.bodyLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.bodyLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.bodyLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.bodyLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.bodyLayoutPanel.Size = new System.Drawing.Size(500, 400);
            this.bodyLayoutPanel.TabIndex = 0;
            // 
            // headerLayoutPanel
            // 
            this.headerLayoutPanel.AutoSize = true;
            this.headerLayoutPanel.ColumnCount = 2;
            this.headerLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.headerLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.headerLayoutPanel.Controls.Add(this.categoryImage, 0, 0);
            this.headerLayoutPanel.Controls.Add(this.titleLayoutPanel, 1, 0);
            this.headerLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.headerLayoutPanel.Location = new System.Drawing.Point(3, 3);
            this.headerLayoutPanel.Name = "headerLayoutPanel";
            this.headerLayoutPanel.RowCount = 1;
            this.headerLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.headerLayoutPanel.Size = new System.Drawing.Size(494, 54);
            this.headerLayoutPanel.TabIndex = 2;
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
            this.titleLayoutPanel.Controls.Add(this.categoryTitle, 0, 0);
            this.titleLayoutPanel.Controls.Add(this.categoryDescription, 0, 1);
            this.titleLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.titleLayoutPanel.Location = new System.Drawing.Point(57, 3);
            this.titleLayoutPanel.Name = "titleLayoutPanel";
            this.titleLayoutPanel.RowCount = 2;
            this.titleLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.titleLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.titleLayoutPanel.Size = new System.Drawing.Size(434, 48);
            this.titleLayoutPanel.TabIndex = 1;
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
            // 
            // categoryDescription
            // 
            this.categoryDescription.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.categoryDescription.ApplyDialogStyle = true;
            this.categoryDescription.AutoSizeVertical = true;
            this.categoryDescription.PostResizeParentLayout = true;
            this.categoryDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.categoryDescription.Location = new System.Drawing.Point(15, 29);
            this.categoryDescription.Margin = new System.Windows.Forms.Padding(15, 0, 3, 0);
            this.categoryDescription.Name = "categoryDescription";
            this.categoryDescription.Size = new System.Drawing.Size(101, 13);
            this.categoryDescription.TabIndex = 1;
            this.categoryDescription.Text = "categoryDescription";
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
            this.separatorLine1.TabIndex = 3;
            // 
            // toolDevicePanel
            // 
            this.toolDevicePanel.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right;
            this.toolDevicePanel.AutoScroll = true;
            this.toolDevicePanel.Controls.Add(this.deviceLayoutPanel);
            this.toolDevicePanel.Controls.Add(this.toolLayoutPanel);
            this.toolDevicePanel.Location = new System.Drawing.Point(3, 66);
            this.toolDevicePanel.Name = "toolDevicePanel";
            this.toolDevicePanel.Size = new System.Drawing.Size(494, 331);
            this.toolDevicePanel.TabIndex = 0;
            this.toolDevicePanel.ThisThumbScroll = true;
            this.toolDevicePanel.Resize += new System.EventHandler(this.toolDevicePanel_Resize);
            // 
            // deviceLayoutPanel
            // 
            this.deviceLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
            this.deviceLayoutPanel.AutoSize = true;
            this.deviceLayoutPanel.ColumnCount = 4;
            this.deviceLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.deviceLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.deviceLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.deviceLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.deviceLayoutPanel.Controls.Add(this.deviceTitle, 0, 0);
            this.deviceLayoutPanel.Location = new System.Drawing.Point(3, 3);
            this.deviceLayoutPanel.Name = "deviceLayoutPanel";
            this.deviceLayoutPanel.RowCount = 2;
            this.deviceLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.deviceLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.deviceLayoutPanel.Size = new System.Drawing.Size(488, 50);
            this.deviceLayoutPanel.TabIndex = 4;
            this.deviceLayoutPanel.Resize += new System.EventHandler(this.deviceLayoutPanel_Resize);
            // 
            // deviceTitle
            // 
            this.deviceTitle.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
            this.deviceTitle.ApplyDialogStyle = true;
            this.deviceTitle.AutoSize = true;
            this.deviceTitle.AutoSizeVertical = true;
            this.deviceLayoutPanel.SetColumnSpan(this.deviceTitle, 4);
            this.deviceTitle.Location = new System.Drawing.Point(3, 0);
            this.deviceTitle.Name = "deviceTitle";
            this.deviceTitle.Size = new System.Drawing.Size(482, 13);
            this.deviceTitle.TabIndex = 0;
            this.deviceTitle.Text = "deviceTitle";
            // 
            // toolLayoutPanel
            // 
            this.toolLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
            this.toolLayoutPanel.AutoSize = true;
            this.toolLayoutPanel.ColumnCount = 4;
            this.toolLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.toolLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.toolLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.toolLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.toolLayoutPanel.Controls.Add(this.toolTitle, 0, 0);
            this.toolLayoutPanel.Location = new System.Drawing.Point(3, 278);
            this.toolLayoutPanel.Name = "toolLayoutPanel";
            this.toolLayoutPanel.RowCount = 2;
            this.toolLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.toolLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.toolLayoutPanel.Size = new System.Drawing.Size(488, 50);
            this.toolLayoutPanel.TabIndex = 5;
            // 
            // toolTitle
            // 
            this.toolTitle.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
            this.toolTitle.ApplyDialogStyle = true;
            this.toolTitle.AutoSize = true;
            this.toolTitle.AutoSizeVertical = true;
            this.toolLayoutPanel.SetColumnSpan(this.toolTitle, 4);
            this.toolTitle.Location = new System.Drawing.Point(3, 0);
            this.toolTitle.Name = "toolTitle";
            this.toolTitle.Size = new System.Drawing.Size(482, 13);
            this.toolTitle.TabIndex = 0;
            this.toolTitle.Text = "toolTitle";
            // 
            // DevicePage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.bodyLayoutPanel);
            this.Name = "DevicePage";
            this.Size = new System.Drawing.Size(500, 400);
            this.bodyLayoutPanel.ResumeLayout(false);
            this.bodyLayoutPanel.PerformLayout();
            this.headerLayoutPanel.ResumeLayout(false);
            this.headerLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.categoryImage)).EndInit();
            this.titleLayoutPanel.ResumeLayout(false);
            this.titleLayoutPanel.PerformLayout();
            this.toolDevicePanel.ResumeLayout(false);
            this.toolDevicePanel.PerformLayout();
            this.deviceLayoutPanel.ResumeLayout(false);
            this.deviceLayoutPanel.PerformLayout();
            this.toolLayoutPanel.ResumeLayout(false);
            this.toolLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Orders tiles by their Name. List.Sort is not stable, so tiles with equal names may end
        /// up in either order.
        /// </summary>
        class DevicePageControlComparerByName : IComparer<IDevicePageControl>
        {
            public int Compare(IDevicePageControl x, IDevicePageControl y)
            {
                // string.CompareTo compares using the current culture.
                return x.Name.CompareTo(y.Name);
            }
        }

        /// <summary>
        /// Searches the categorizer tree for the category whose child has the same name as the
        /// given node.
        /// </summary>
        class ParentFinderHandler : ICategoryHandler {
            ICategoryNode orphan;
            ICategoryNode lostParent;
            public ParentFinderHandler(ICategoryNode orphan) {
                this.orphan = orphan;
            }
        
            /// <summary>
            /// Stays null until handleCategory records a match.
            /// </summary>
            public ICategoryNode Parent {
                get {
                    return lostParent;
                }
            }

            /// <summary>
            /// Returns false once a match is recorded, and true otherwise.
            /// </summary>
            public override bool handleCategory(CategoryNode c) {
                for(uint x = 0; x < c.childrenCount(); x++) {
                    // Nodes are matched by name, not by reference, so the first category holding a
                    // child with the same name is taken as the parent.
                    if(c.childAt(x).name() == orphan.name()) {
                        lostParent = c;
                        return false;
                    }
                }
                return true;
            }

            /// <summary>
            /// Device nodes are never a match, so this always returns true.
            /// </summary>
            public override bool handleDevice(DeviceNode d) {
                return true;
            }

            /// <summary>
            /// Tool nodes are left to the base handler's behaviour.
            /// </summary>
            public override bool handleTool(ToolNode d) {
                return base.handleTool(d);
            }
        }
    }
}
