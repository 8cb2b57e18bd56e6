/*
 * Builds a scrollable landing page that lists each top-level category as a 48-pixel icon, a title
 * link and a line of links to its sub-categories and device types. The constructor first builds
 * the designer layout and then fills contentTable, with two rows per category. OnLoad later reads
 * contentTable's row count to size the scroll area. Every click sends the chosen category or
 * device capability to the main controller's action manager as a ShowDevicePage action.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using asapi;
using meldanix.controllers;
using meldanix.models.categorizer;
using meldanix.models.properties;
using meldanix.views;
using meldanix.views.custom.controls;
using meldanix.views.custom.utilities;

namespace formsview.views.pages.devicepage
{
    internal class DeviceLandingPage : System.Windows.Forms.UserControl
    {

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


#pragma warning disable 0108
        /// <summary>
        /// bodyPanel holds titleLabel in row 0 and scrollingPanel in row 1. contentTable sits
        /// inside scrollingPanel, docked to the top and auto-sized.
        /// </summary>
        private meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel bodyPanel;
        private meldanix.views.custom.controls.SmartLabel titleLabel;
        private meldanix.views.custom.controls.DoubleBufferedPanel scrollingPanel;
        private meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel contentTable;
#pragma warning restore 0108

        /// <summary>
        /// Initializes a new instance of the DeviceLandingPage class.
        /// </summary>
        public DeviceLandingPage()
        {
            // This must run first, because the lines below dereference titleLabel and
            // AddCategories fills contentTable; both are null until the designer code creates
            // them.
            InitializeComponent();

            this.BackColor = meldanix.models.properties.AppSetting.THEME_COLOR_BACKGROUND.ColorValue;

            this.titleLabel.Antialiased = true;

            this.titleLabel.AutoSize = true;
            this.titleLabel.Padding = new Padding(0, 1, 0, 0);

            this.titleLabel.SmartFont = new meldanix.views.custom.utilities.SmartFont(SmartFontSize.SMART, SmartFontFamily.THEME);
            this.titleLabel.Text = meldanix.models.properties.MeldanixLocalization.GetString("DevicePage.testdevice");

            AddCategories();
        }

        private void AddCategories()
        {
            // Layout is suspended so that adding three controls per category does not trigger a
            // relayout each time. It is resumed once all rows are in place.
            this.contentTable.SuspendLayout();

            // The designer gives one 50% column. It is replaced with two default styles: column 0
            // holds icons and column 1 holds the title and links.
            this.contentTable.ColumnCount = 2;
            this.contentTable.ColumnStyles.Clear();
            this.contentTable.ColumnStyles.Add(new ColumnStyle());
            this.contentTable.ColumnStyles.Add(new ColumnStyle());

            // The designer sets RowCount to 1. Resetting it to 0 makes AddCategoryToTable place
            // the first category at row 0.
            this.contentTable.RowCount = 0;
            this.contentTable.RowStyles.Clear();

            foreach (ICategoryNode icn in CategorizerUtility.GetListOfTopLevelNodes())
            {
                // Only CategoryNode entries get a row; any other top-level node type is skipped.
                if (icn is CategoryNode)
                {
                    CategoryNode cn = icn as CategoryNode;
                    AddCategoryToTable(contentTable, cn);
                }
            }

            this.contentTable.ResumeLayout();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (this.scrollingPanel != null && this.contentTable != null)
            {
                // Each category takes two rows, so RowCount / 2 is the category count, and 54
                // pixels are reserved for each. For example, 5 categories give RowCount 10, and 10
                // / 2 * 54 = 270 pixels of minimum scroll height. A width of 0 sets no horizontal
                // minimum.
                this.scrollingPanel.AutoScrollMinSize = new System.Drawing.Size(0, this.contentTable.RowCount / 2 * 54);
            }
        }

        private void AddCategoryToTable(DoubleBufferedTableLayoutPanel tlp, CategoryNode cn)
        {
            var imgCategory = new DynamicPictureBox();
            imgCategory.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            imgCategory.Cursor = Cursors.Hand;
            imgCategory.Image = ImageManager.GetImage48(cn.icon());
            imgCategory.Margin = new System.Windows.Forms.Padding(10, 0, 10, 5);
            imgCategory.PictureAlignment = meldanix.views.custom.controls.PictureAlignments.CenterCenter;
            imgCategory.TabStop = false;
            imgCategory.Size = new Size(48, 48);

            var title = new SmartLinkLabel();
            title.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            title.Antialiased = true;
            title.Margin = new Padding(3, 5, 3, 0);
            title.SmartFont = new SmartFont(SmartFontSize.LARGE, SmartFontFamily.THEME);
            title.Text = cn.name();
            title.TitleStyle = true;

            var links = new SmartLinkLabel();
            links.AutoSizeVertical = true;
            links.Anchor = AnchorStyles.Top|AnchorStyles.Left | AnchorStyles.Right;
            links.SmartFont = new SmartFont(SmartFontSize.SHRINK);

            // Hovering over the icon, the title or the links grows the icon, and leaving any of
            // them shrinks it, so the three controls act as one hover target.
            imgCategory.MouseEnter += (a, b) => { imgCategory.StartGrow(); };
            title.MouseEnter += (a, b) => { imgCategory.StartGrow(); };
            links.MouseEnter += (a, b) => { imgCategory.StartGrow(); };
            imgCategory.MouseLeave += (a, b) => { imgCategory.StartShrink(); };
            title.MouseLeave += (a, b) => { imgCategory.StartShrink(); };
            links.MouseLeave += (a, b) => { imgCategory.StartShrink(); };

            imgCategory.Click += (a, b) => { ShowDevicePage(cn); };
            title.LinkClicked += (a, b) => { ShowDevicePage(cn); };

            // AddCatagoriesToLink stores either a DeviceCapability or a CategoryNode as each
            // link's data, and this handler picks the matching ShowDevicePage overload. Links
            // carrying any other data do nothing.
            links.LinkClicked += (object o, LinkLabelLinkClickedEventArgs e) =>
            {
                if (e.Link.LinkData is DeviceCapability)
                {
                    ShowDevicePage(e.Link.LinkData as DeviceCapability);
                }
                else if (e.Link.LinkData is CategoryNode)
                {
                    ShowDevicePage(e.Link.LinkData as CategoryNode);
                }
            };
            AddCatagoriesToLink(links, cn);

            // The position is read before RowCount is increased. For the second category, RowCount
            // is 2, so the icon goes to (0,2) spanning two rows, the title to (1,2) and the links
            // to (1,3); RowCount then becomes 4. Two row styles are added to match the two new
            // rows.
            tlp.Controls.Add(imgCategory, 0, tlp.RowCount);
            tlp.SetRowSpan(imgCategory, 2);
            tlp.Controls.Add(title, 1, tlp.RowCount);
            tlp.Controls.Add(links, 1, tlp.RowCount + 1);
            tlp.RowCount += 2;
            tlp.RowStyles.Add(new RowStyle());
            tlp.RowStyles.Add(new RowStyle());
        }

        /// <summary>
        /// Collects the parent's children as label/data pairs, sorts them by label and joins them
        /// into one text separated by " | ", registering a link range for each label.
        /// </summary>
        private void AddCatagoriesToLink(SmartLinkLabel slLinks, CategoryNode parent)
        {
            List<KeyValuePair<string, Object>> addList = new List<KeyValuePair<string, object>>();
            foreach (ICategoryNode icn in CategorizerUtility.GetListOfTopLevelNodes(parent))
            {
                if (icn is DeviceNode)
                {
                    DeviceNode dn = icn as DeviceNode;
                    Device d = dn.device();
                    DeviceCapability dc = d.deviceType();
                    if (meldanix.models.device.DeviceUtility.DisplayDevice(d))
                    {
                        // Devices that share a capability, compared with operatorEquals, collapse
                        // into one entry, and only devices that pass DisplayDevice are listed.
                        // Sub-category entries are not deduplicated.
                        bool duplicate = addList.FindIndex(kvp => kvp.Value is DeviceCapability && (kvp.Value as DeviceCapability).operatorEquals(dc)) != -1;
                        if (!duplicate)
                        {
                            addList.Add(new KeyValuePair<string, object>(dc.localizedDescription(), dc));
                        }
                    }
                }
                else if (icn is CategoryNode)
                {
                    CategoryNode cn = icn as CategoryNode;
                    addList.Add(new KeyValuePair<string, Object>(cn.name(), cn));
                }
            }
            addList.Sort((x, y) => { return x.Key.CompareTo(y.Key); });
            foreach (KeyValuePair<string, Object> kvp in addList)
            {
                // The separator is added before every entry except the first. The start index is
                // taken after the separator, so each link covers only its label. For example, with
                // "Alpha" already present, adding "Beta" gives "Alpha | ", start 8, length 4.
                if (slLinks.Text != "")
                {
                    slLinks.Text += " | ";
                }
                var start = slLinks.Text.Length;
                var length = kvp.Key.Length;
                slLinks.Text += kvp.Key;
                slLinks.Links.Add(start, length, kvp.Value);
            }
        }

        /// <summary>
        /// Both overloads wrap their target in a ShowDevicePage action and run it through the main
        /// controller's action manager.
        /// </summary>
        private void ShowDevicePage(CategoryNode cn)
        {
            MainController.Instance.ActionManager.Execute(new formsview.controllers.actions.pagenav.ShowDevicePage(cn));
        }
        private void ShowDevicePage(DeviceCapability dc)
        {
            MainController.Instance.ActionManager.Execute(new formsview.controllers.actions.pagenav.ShowDevicePage(dc));
        }

        protected override void Dispose(bool disposing)
        {
            // The components container owns the panels built with it in InitializeComponent, and
            // it is disposed only on an explicit dispose.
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
            this.bodyPanel = new meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel(this.components);
            this.titleLabel = new meldanix.views.custom.controls.SmartLabel();
            this.scrollingPanel = new meldanix.views.custom.controls.DoubleBufferedPanel(this.components);
            this.contentTable = new meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel(this.components);
            this.bodyPanel.SuspendLayout();
            this.scrollingPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // bodyPanel
            // 
            this.bodyPanel.ColumnCount = 1;
            this.bodyPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.bodyPanel.Controls.Add(this.titleLabel, 0, 0);
            this.bodyPanel.Controls.Add(this.scrollingPanel, 0, 1);
            this.bodyPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bodyPanel.Location = new System.Drawing.Point(0, 0);
            this.bodyPanel.Name = "bodyPanel";
            this.bodyPanel.RowCount = 2;
            this.bodyPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.bodyPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 88.75739F));
            this.bodyPanel.Size = new System.Drawing.Size(416, 239);
            this.bodyPanel.TabIndex = 0;
            // 
            // titleLabel
            // 
            this.titleLabel.ApplyDialogStyle = true;
            this.titleLabel.AutoSize = true;
            this.titleLabel.HighContrastAccessible = false;
            this.titleLabel.Location = new System.Drawing.Point(3, 0);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new System.Drawing.Size(35, 13);
            this.titleLabel.SmartColor = System.Drawing.Color.Empty;
            this.titleLabel.TabIndex = 0;
            this.titleLabel.Text = "label1";
            this.titleLabel.UseMnemonic = false;
            // 
            // scrollingPanel
            // 
            this.scrollingPanel.AutoScroll = true;
            this.scrollingPanel.Controls.Add(this.contentTable);
            this.scrollingPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scrollingPanel.Location = new System.Drawing.Point(0, 13);
            this.scrollingPanel.Margin = new System.Windows.Forms.Padding(0);
            this.scrollingPanel.Name = "scrollingPanel";
            this.scrollingPanel.Size = new System.Drawing.Size(416, 226);
            this.scrollingPanel.TabIndex = 1;
            this.scrollingPanel.ThisThumbScroll = true;
            // 
            // contentTable
            // 
            this.contentTable.AutoSize = true;
            this.contentTable.ColumnCount = 1;
            this.contentTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.contentTable.Dock = System.Windows.Forms.DockStyle.Top;
            this.contentTable.Location = new System.Drawing.Point(0, 0);
            this.contentTable.Name = "contentTable";
            this.contentTable.RowCount = 1;
            this.contentTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.contentTable.Size = new System.Drawing.Size(416, 0);
            this.contentTable.TabIndex = 0;
            // 
            // DeviceLandingPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.bodyPanel);
            this.Name = "DeviceLandingPage";
            this.Size = new System.Drawing.Size(416, 239);
            this.bodyPanel.ResumeLayout(false);
            this.bodyPanel.PerformLayout();
            this.scrollingPanel.ResumeLayout(false);
            this.scrollingPanel.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
