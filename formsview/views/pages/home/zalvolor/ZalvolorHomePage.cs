/*
 * Builds a home page control made of two rounded boxes: a narrow summary box at the top holding a
 * system summary table, and a content box below. The content box holds a two-column table with a
 * heading, a scrollable table of top-level categories, a second heading, a scenario page, and an
 * icon that opens the system information page. Each category row has an icon, a title link and a
 * line of links to its child categories and device types. Every click is routed through
 * MainController's ActionManager as a page action. The constructor must run InitializeComponent
 * before the two Init methods, because they use the containers it creates.
 */
using System.ComponentModel;
using asapi;
using meldanix.controllers;
using meldanix.models.categorizer;
using meldanix.models.device;
using meldanix.models.properties;
using meldanix.views.custom.controls;
using meldanix.views.custom.controls.carecenter;
using meldanix.views.custom.utilities;
using System.Drawing;
using System.Windows.Forms;
using formsview.controllers.actions.pagenav;
using formsview.views.pages.diagnosticsandtools;
using System.Collections.Generic;
using PelviMex.Actions;

namespace formsview.views.pages.home.zalvolor
{
    class ZalvolorHomePage : UserControl
    {
        private IContainer components;
        private CurvedContainer systemSummaryBox;
        private DoubleBufferedPanel RContainer;
        private CurvedContainer ContentCurvedContainer;
        private DoubleBufferedPanel doubleBufferedPanel1;

        public ZalvolorHomePage()
        {
            // Must come first: InitSummaryBox and InitContentBox read systemSummaryBox and
            // ContentCurvedContainer, which are null until the designer code creates them.
            InitializeComponent();
            InitSummaryBox();
            InitContentBox();
        }

        private void InitSummaryBox()
        {
            // Fill and border get the same grey so no separate outline shows around the summary
            // table.
            systemSummaryBox.NonGradientColor = Color.FromArgb(219, 219, 219);
            systemSummaryBox.BorderColor = Color.FromArgb(219, 219, 219);
            Control sst = new SystemSummaryTable();
            sst.Dock = DockStyle.Fill;
            // The table goes into CurvedPanel, the container's inner panel, rather than directly
            // into the container's Controls.
            systemSummaryBox.CurvedPanel.Controls.Add(sst);
        }

        private void InitContentBox()
        {
            ContentCurvedContainer.NonGradientColor = Color.FromArgb(255, 255, 255);
            ContentCurvedContainer.BorderColor = Color.FromArgb(255, 255, 255);
            Control c = GetContentControl();
            ContentCurvedContainer.CurvedPanel.Controls.Add(c);
        }

        private UserControl GetContentControl()
        {
            UserControl uc = new UserControl();
            // The logo is painted on uc itself, so the table and its children, which paint
            // afterwards, are drawn over it.
            uc.Paint += new PaintEventHandler(ContentUserControl_Paint);
            uc.Dock = DockStyle.Fill;

            DoubleBufferedTableLayoutPanel tlp = new DoubleBufferedTableLayoutPanel();
            tlp.Dock = DockStyle.Fill;

            // Column 0 takes all remaining width for the stacked content, and column 1 shrinks to
            // the size of the system information icon.
            tlp.ColumnCount = 2;
            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));

            uc.Controls.Add(tlp);

            SmartLabel l = new SmartLabel();
            l.Text = MeldanixLocalization.GetString("DevicePage.testdevice");
            l.AutoSize = true;
            l.SmartFont = new SmartFont(SmartFontSize.Largest);
            tlp.Controls.Add(l, 0, 0);


            Control OSCategories = CategoryTable();
            // Fixed at 320 pixels; because CategoryTable turns on AutoScroll, categories beyond
            // that height scroll inside it.
            OSCategories.Height = 320;
            tlp.Controls.Add(OSCategories, 0, 1);

            l = new SmartLabel();
            l.Text = MeldanixLocalization.GetString("Diagntools.category.hardware.scenarios");
            l.AutoSize = true;
            l.SmartFont = new SmartFont(SmartFontSize.Largest);
            tlp.Controls.Add(l, 0, 2);


            UserControl TestScenarios = new CareCenterRunScriptPage(false);
            TestScenarios.Height = 200;
            TestScenarios.Dock = DockStyle.Fill;
            tlp.Controls.Add(TestScenarios, 0, 3);

            DynamicPictureBox sysInfoIcon = new DynamicPictureBox();
            sysInfoIcon.Image = ImageManagerFactory.GetImage48("system_information_3");
            sysInfoIcon.Margin = new Padding(0, 10, 10, 0);
            sysInfoIcon.PercentageInitial = 100;
            sysInfoIcon.PercentageFinal = 100;
            sysInfoIcon.Cursor = Cursors.Hand;
            sysInfoIcon.Click += delegate {
                MainController.Instance.ActionManager.Execute(new ShowSystemInformationPage());
            };
            tlp.Controls.Add(sysInfoIcon, 1, 0);
            // Spanning rows 0 and 1 keeps the icon beside both the first heading and the category
            // table, in the top-right corner.
            tlp.SetRowSpan(sysInfoIcon, 2);

            return uc;
        }

        private void ContentUserControl_Paint(object sender, PaintEventArgs e)
        {
            Graphics graphics = e.Graphics;

            // The image is looked up again on every repaint and drawn at its natural size at a
            // fixed offset of (300, 80).
            Image image
                = ImageManagerFactory.GetImage("zalvolor_build_logo");
            graphics.DrawImage(image, new Point(300, 80));
        }

        private Control TestScenarios()
        {
            return new Control();
        }

        private DoubleBufferedTableLayoutPanel CategoryTable()
        {
            DoubleBufferedTableLayoutPanel tlp = new DoubleBufferedTableLayoutPanel();
            tlp.AutoScroll = true;
            tlp.ColumnCount = 2;
            tlp.ColumnStyles.Add(new ColumnStyle());
            tlp.ColumnStyles.Add(new ColumnStyle());
            tlp.Dock = DockStyle.Fill;
            // RowCount starts at 0 and AddCategoryToTable uses it as the next free row, raising it
            // by 2 for each category.
            tlp.RowCount = 0;

            // Layout is suspended while rows are added, so the table is laid out once at
            // ResumeLayout instead of after every control.
            tlp.SuspendLayout();
            foreach (ICategoryNode icn in CategorizerUtility.GetListOfTopLevelNodes())
                if (icn is CategoryNode)
                {
                    CategoryNode cn = icn as CategoryNode;
                    AddCategoryToTable(tlp, cn);
                }
            tlp.ResumeLayout();
            return tlp;
        }

        private void AddCategoryToTable(DoubleBufferedTableLayoutPanel tlp, CategoryNode cn)
        {
            DynamicPictureBox dpb = new DynamicPictureBox();
            // Anchoring top-right pins the icon to the corner of its cell nearest the title and
            // links.
            dpb.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            dpb.Cursor = Cursors.Hand;
            dpb.Image = ImageManagerFactory.GetImage64(cn.icon());
            dpb.Margin = new Padding(10, 3, 10, 3);
            dpb.PictureAlignment = PictureAlignments.BottomRight;
            dpb.TabStop = false;
            dpb.PercentageInitial = 65;
            dpb.PercentageFinal = 65;
            dpb.Size = new Size(64, 64);

            SmartLinkLabel slTop = new SmartLinkLabel();
            slTop.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            slTop.Antialiased = true;
            slTop.SmartFont = new SmartFont(SmartFontSize.Larger, SmartFontFamily.Courier);
            slTop.Text = cn.name();
            slTop.TitleStyle = true;

            SmartLinkLabel slLinks = new SmartLinkLabel();
            slLinks.AutoSizeVertical = true;
            slLinks.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            slLinks.SmartFont = new SmartFont(SmartFontSize.Medium);

            #region events
            // Entering any of the three controls in a row grows that row's icon, and leaving any
            // of them shrinks it. Moving between two of them raises leave and then enter, so the
            // icon stays grown.
            dpb.MouseEnter += delegate
            {
                dpb.StartGrow();
            };

            slTop.MouseEnter += delegate
            {
                dpb.StartGrow();
            };

            slLinks.MouseEnter += delegate
            {
                 dpb.StartGrow();
            };

            dpb.MouseLeave += delegate
            {
                 dpb.StartShrink();
            };

            slTop.MouseLeave += delegate
            {
                 dpb.StartShrink();
            };

            slLinks.MouseLeave += delegate
            {
                 dpb.StartShrink();
            };
            // Each lambda captures this call's cn, so every row opens the page for its own
            // category.
            dpb.Click += delegate
            {
                ShowDevicePage(cn);
            };

            slTop.LinkClicked += delegate
            {
                 ShowDevicePage(cn);
            };

            slLinks.LinkClicked += delegate(object o, LinkLabelLinkClickedEventArgs e)
            {
                 // LinkData holds whatever AddCatagoriesToLink attached: a DeviceCapability or a
                 // CategoryNode. Any other value is ignored.
                 if (e.Link.LinkData is DeviceCapability)
                        ShowDevicePage(e.Link.LinkData as DeviceCapability);
                 else if (e.Link.LinkData is CategoryNode)
                        ShowDevicePage(e.Link.LinkData as CategoryNode);
            };
            #endregion

            AddCatagoriesToLink(slLinks, cn);

            // Example: after one category RowCount is 2, so the icon goes to (0,2) and spans rows
            // 2 and 3, the title goes to (1,2), the links go to (1,3), and RowCount becomes 4.
            tlp.Controls.Add(dpb, 0, tlp.RowCount);
            tlp.SetRowSpan(dpb, 2);
            tlp.Controls.Add(slTop, 1, tlp.RowCount);
            tlp.Controls.Add(slLinks, 1, tlp.RowCount + 1);
            tlp.RowCount += 2;
            // Each category adds two row styles, matching the two rows it occupies, so RowStyles
            // stays in step with RowCount.
            tlp.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlp.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        }

        private void AddCatagoriesToLink(SmartLinkLabel slLinks, CategoryNode parent)
        {
            // Holds the label text paired with the object that a click on that label should open.
            List<KeyValuePair<string, object>> l = new List<KeyValuePair<string, object>>();

            foreach(ICategoryNode icn in CategorizerUtility.GetListOfTopLevelNodes(parent))
                if (icn is DeviceNode)
                {
                    DeviceNode dn = icn as DeviceNode;
                    Device d = dn.device();
                    DeviceCapability dc = d.deviceType();
                    // Only devices passed by DisplayDevice are listed, and each device type
                    // appears once. operatorEquals finds an entry for the same type, so three
                    // devices of one type give one link.
                    if ( DeviceUtility.DisplayDevice(d))
                    {
                        int i = l.FindIndex(kvp => kvp.Value is DeviceCapability && (kvp.Value as DeviceCapability).operatorEquals(dc));
                        if(i == -1)
                            l.Add(new KeyValuePair<string,object>(dc.localizedDescription(), dc) );
                    }
                }
                else if (icn is CategoryNode)
                {
                    CategoryNode cn = icn as CategoryNode;
                    l.Add(new KeyValuePair<string, object>(cn.name(), cn));
                }
            // Child categories and device types are interleaved into a single list sorted by label
            // with string.CompareTo, which is culture-sensitive.
            l.Sort(delegate(KeyValuePair<string, object> x, KeyValuePair<string, object> y)
            {
                return x.Key.CompareTo(y.Key);
            });

            // Example: for labels "Audio" and "Network", the first link covers (0,5); then " | "
            // is appended, making the length 8, and the second link covers (8,7), giving "Audio |
            // Network". The separator test assumes slLinks starts with empty text.
            foreach (KeyValuePair<string, object> kvp in l)
            {
                if (slLinks.Text != "")
                    slLinks.Text += " | ";
                int s = slLinks.Text.Length;
                int e = kvp.Key.Length;
                slLinks.Text += kvp.Key;
                slLinks.Links.Add(s, e, kvp.Value);
            }
        }

        /// <summary>
        /// The two overloads pick which ShowDevicePage constructor is used, by a category or by a
        /// device type.
        /// </summary>
        private void ShowDevicePage(CategoryNode cn)
        {
            MainController.Instance.ActionManager.Execute(new ShowDevicePage(cn));
        }

        private void ShowDevicePage(DeviceCapability dc)
        {
            MainController.Instance.ActionManager.Execute(new ShowDevicePage(dc));
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the container that the designer passes to the DoubleBufferedPanel
            // instances, so disposing it releases what they registered there.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ContentCurvedContainer = new meldanix.views.custom.controls.CurvedContainer();
            this.doubleBufferedPanel1 = new meldanix.views.custom.controls.DoubleBufferedPanel(this.components);
            this.systemSummaryBox = new meldanix.views.custom.controls.CurvedContainer();
            this.RContainer = new meldanix.views.custom.controls.DoubleBufferedPanel(this.components);
            this.ContentCurvedContainer.SuspendLayout();
            this.systemSummaryBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // ContentCurvedContainer
            // 
            this.ContentCurvedContainer.AddColorGradient = false;
            this.ContentCurvedContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ContentCurvedContainer.AutoSize = true;
            this.ContentCurvedContainer.BackColor = System.Drawing.Color.Transparent;
            this.ContentCurvedContainer.ContainerType = meldanix.views.custom.controls.CurvedContainer.CurvedContainerType.Diagnostics;
            this.ContentCurvedContainer.Controls.Add(this.doubleBufferedPanel1);
            this.ContentCurvedContainer.Location = new System.Drawing.Point(12, 37);
            this.ContentCurvedContainer.Margin = new System.Windows.Forms.Padding(0);
            this.ContentCurvedContainer.Name = "ContentCurvedContainer";
            this.ContentCurvedContainer.NonGradientColor = System.Drawing.Color.Transparent;
            this.ContentCurvedContainer.Size = new System.Drawing.Size(761, 462);
            this.ContentCurvedContainer.TabIndex = 2;
            this.ContentCurvedContainer.TabStop = false;
            // 
            // doubleBufferedPanel1
            // 
            this.doubleBufferedPanel1.AutoSize = true;
            this.doubleBufferedPanel1.BackColor = System.Drawing.Color.Transparent;
            this.doubleBufferedPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.doubleBufferedPanel1.Location = new System.Drawing.Point(0, 0);
            this.doubleBufferedPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.doubleBufferedPanel1.Name = "doubleBufferedPanel1";
            this.doubleBufferedPanel1.Size = new System.Drawing.Size(761, 462);
            this.doubleBufferedPanel1.TabIndex = 0;
            this.doubleBufferedPanel1.ThisThumbScroll = true;
            // 
            // systemSummaryBox
            // 
            this.systemSummaryBox.AddColorGradient = false;
            this.systemSummaryBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.systemSummaryBox.AutoSize = true;
            this.systemSummaryBox.BackColor = System.Drawing.Color.Transparent;
            this.systemSummaryBox.ContainerType = meldanix.views.custom.controls.CurvedContainer.CurvedContainerType.Diagnostics;
            this.systemSummaryBox.Controls.Add(this.RContainer);
            this.systemSummaryBox.Location = new System.Drawing.Point(12, 1);
            this.systemSummaryBox.Margin = new System.Windows.Forms.Padding(0);
            this.systemSummaryBox.Name = "systemSummaryBox";
            this.systemSummaryBox.NonGradientColor = System.Drawing.Color.Transparent;
            this.systemSummaryBox.Size = new System.Drawing.Size(761, 25);
            this.systemSummaryBox.TabIndex = 1;
            this.systemSummaryBox.TabStop = false;
            // 
            // RContainer
            // 
            this.RContainer.AutoSize = true;
            this.RContainer.BackColor = System.Drawing.Color.Transparent;
            this.RContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RContainer.Location = new System.Drawing.Point(0, 0);
            this.RContainer.Margin = new System.Windows.Forms.Padding(0);
            this.RContainer.Name = "RContainer";
            this.RContainer.Size = new System.Drawing.Size(761, 25);
            this.RContainer.TabIndex = 0;
            this.RContainer.ThisThumbScroll = true;
            // 
            // ZalvolorHomePage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.ContentCurvedContainer);
            this.Controls.Add(this.systemSummaryBox);
            this.Name = "ZalvolorHomePage";
            this.Size = new System.Drawing.Size(784, 499);
            this.ContentCurvedContainer.ResumeLayout(false);
            this.ContentCurvedContainer.PerformLayout();
            this.systemSummaryBox.ResumeLayout(false);
            this.systemSummaryBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
