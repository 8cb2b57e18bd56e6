/*
 * Builds a scrollable home page from one single-column table inside an auto-scrolling panel. The
 * table gets an optional alerts control and then one GroupCategory control per top-level category
 * node, each in its own row. The scroll range is taken from the table's preferred size once every
 * row is added. A configured corner image is painted on the table's paint event, at the top right
 * or, for right-to-left languages, at the top left.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using formsview.views.custom.controls;
using meldanix.controllers;
using meldanix.models.categorizer;
using meldanix.models.properties;
using meldanix.views.custom.controls;
using asapi;

namespace formsview.views.pages.home
{
    internal class HomePage : UserControl
    {
        /// <summary>
        /// Both values are read once, when the page is created; a null string value means no corner
        /// image is painted.
        /// </summary>
        bool CornerImageEmpty = AppSetting.IMAGES_HOMEPAGE_CORNER.StringValue == null;
        Image CornerImage = AppSetting.IMAGES_HOMEPAGE_CORNER.ImageValue;

        private IContainer components;
        private DoubleBufferedTableLayoutPanel tableLayoutPanel;
        private DoubleBufferedPanel scrollingPanel;

        public HomePage()
        {
            InitializeComponent();
            //To prevent the top right content from flickering
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            // The designer leaves one row and one row style; clearing both makes the first added
            // control land in row 0, with its style at index 0.
            tableLayoutPanel.RowCount = 0; tableLayoutPanel.RowStyles.Clear();
            if (AppSetting.ALERTS_SHOW_LINK_ON_HOMEPAGE.BoolValue)
                AddAlertsControl();
            AddGroupCategoryControls();
            // Set only after every row is added, so the scroll range covers the whole table.
            scrollingPanel.AutoScrollMinSize = tableLayoutPanel.PreferredSize;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            MainController.Instance.StopWatchLogger.AddTimeMark("Home page loaded");
        }

        private void AddAlertsControl()
        {
            UserControl control = new AlertHomepageControl();
            // RowCount++ hands the current index to Add and then grows the count, so rows 0, 1, 2
            // and so on fill in order.
            tableLayoutPanel.Controls.Add(control, 0, tableLayoutPanel.RowCount++);
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
        }

        private void AddGroupCategoryControls()
        {
            foreach (ICategoryNode node in CategorizerUtility.GetListOfTopLevelNodes())
            {
                // Top-level nodes of any other ICategoryNode type are skipped.
                if (node is CategoryNode)
                {                    
                    GroupCategory gc = new GroupCategory(node as CategoryNode);                    
                    tableLayoutPanel.Controls.Add(gc, 0, tableLayoutPanel.RowCount++);
                    tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
                }
            }
        }
               
        private void flowLayoutPanel1_Paint(object sender, PaintEventArgs e)
        {
            if (CornerImageEmpty) return;
            Graphics gr = e.Graphics;
            Image bmp = CornerImage;
            // Example: with the table 289 pixels wide and a 100-pixel image, the image starts at x
            // = 189; if the page is no wider than the image, it starts at 0.
            float width = this.ClientRectangle.Width > bmp.Width ? (tableLayoutPanel.ClientRectangle.Width - bmp.Width) : 0;

            if (MeldanixLocalization.IsRTLLanguage)
                width = 0;
            
            gr.DrawImage(bmp, width, 0, bmp.Width, bmp.Height);            
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            scrollingPanel = new DoubleBufferedPanel(components);
            tableLayoutPanel = new DoubleBufferedTableLayoutPanel(components);
            scrollingPanel.SuspendLayout();
            SuspendLayout();

            scrollingPanel.AutoScroll = true;
            scrollingPanel.Controls.Add(tableLayoutPanel);
            scrollingPanel.Dock = DockStyle.Fill;
            scrollingPanel.Location = new Point(0, 0);
            scrollingPanel.Name = "scrollingPanel";
            scrollingPanel.Size = new Size(289, 151);
            scrollingPanel.TabIndex = 0;
            scrollingPanel.ThisThumbScroll = true;

            tableLayoutPanel.ColumnCount = 1;
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel.Dock = DockStyle.Fill;
            tableLayoutPanel.Location = new Point(0, 0);
            tableLayoutPanel.Name = "tableLayoutPanel";
            tableLayoutPanel.RowCount = 1;
            tableLayoutPanel.RowStyles.Add(new RowStyle());
            tableLayoutPanel.Size = new Size(289, 151);
            tableLayoutPanel.TabIndex = 0;
            tableLayoutPanel.Paint += new PaintEventHandler(flowLayoutPanel1_Paint);

            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(scrollingPanel);
            DoubleBuffered = true;
            Name = "HomePage";
            Size = new Size(289, 151);
            scrollingPanel.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
