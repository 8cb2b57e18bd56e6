/*
 * Hosts a single-column table filled with MoreItemControl entries and lets the page scroll once it
 * is smaller than that table.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using meldanix.views.custom.controls;
using meldanix.models.properties;

namespace formsview.views.pages.diagnosticsandtools
{
    internal class MoreTroubleshootingPage : UserControl
    {
        private System.ComponentModel.IContainer components;
        private DoubleBufferedTableLayoutPanel troubleshootingItemTable;

        public MoreTroubleshootingPage()
        {
            InitializeComponent();
            // Items must be added before AutoScrollMinSize is set, because PreferredSize reflects
            // the rows the table holds at that moment.
            this.AddTroubleshootingItems();
            this.AutoScrollMinSize = this.troubleshootingItemTable.PreferredSize;
        }

        private void AddTroubleshootingItems()
        {
            // The empty link is not an IAction, so clicking this entry's title runs nothing; the
            // title and description are passed as localization keys.
            MoreItemControl.AddItem(ImageManagerBase<Image, ImageManagerFactory>.GetImage("carecenter\\tools\\help"),
                   "Test",
                   "",
                   "Test", this.troubleshootingItemTable);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.troubleshootingItemTable = new DoubleBufferedTableLayoutPanel(this.components);
            this.SuspendLayout();
            // 
            // troubleshootingItemTable
            // 
            this.troubleshootingItemTable.ColumnCount = 1;
            this.troubleshootingItemTable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.troubleshootingItemTable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.troubleshootingItemTable.Dock = DockStyle.Fill;
            this.troubleshootingItemTable.Location = new Point(0, 0);
            this.troubleshootingItemTable.Margin = new Padding(0);
            this.troubleshootingItemTable.Name = "troubleshootingItemTable";
            this.troubleshootingItemTable.RowCount = 1;
            this.troubleshootingItemTable.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.troubleshootingItemTable.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.troubleshootingItemTable.Size = new Size(150, 150);
            this.troubleshootingItemTable.TabIndex = 0;
            // 
            // MoreTroubleshootingPage
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.troubleshootingItemTable);
            this.Name = "MoreTroubleshootingPage";
            this.ResumeLayout(false);
        }
    }
}
