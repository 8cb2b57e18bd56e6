/*
 * Lists fixed script-running tools in a table. Each row is built by MoreItemControl.AddItem from
 * an image, localization keys for title and text, and a page action that confirms running a script
 * file. The background monitoring item appears only when the constructor asks for it, and the
 * parameterless constructor does ask for it.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using formsview.controllers.actions.pagenav;
using meldanix.models;
using meldanix.models.properties;
using meldanix.views.custom.controls;

namespace formsview.views.pages.diagnosticsandtools
{
    internal class CareCenterRunScriptPage : UserControl
    {
        private IContainer components;
        private DoubleBufferedTableLayoutPanel scriptTable;

        public CareCenterRunScriptPage()
            : this(true)
        {
        }

        readonly bool includeBackgroundMonScript = true;

        public CareCenterRunScriptPage(bool includeBackgroundMonScript)
        {
            this.InitializeComponent();

            // Must be assigned before AddAdditionalItems runs, because that method reads it to
            // decide on the first row.
            this.includeBackgroundMonScript = includeBackgroundMonScript;

            AddAdditionalItems();

            // Set after the rows are added, so the table's preferred size includes them.
            this.AutoScrollMinSize = this.scriptTable.PreferredSize;
        }

        private void AddAdditionalItems()
        {
            if (includeBackgroundMonScript)
            {
                MoreItemControl.AddItem(ImageManager.GetImage("carecenter\\tools\\scheduled_hardware_check"), "RunScriptPage.hardware.title",
                    new ShowScriptConfirmationPage("scripts\\backgroundmon.xml", null, null),
                    "RunScriptPage.hardware.text",
                    this.scriptTable);
            }


            // The stress test and full system test rows are always added, after the optional
            // monitoring row.
            MoreItemControl.AddItem(ImageManager.GetImage("carecenter\\tools\\system_stress_test"), "RunScriptPage.stresstest.title",
                new ShowScriptConfirmationPage("scripts\\stresstest_evritra.xml", null, null),
                "RunScriptPage.stresstest.text",
                this.scriptTable);

            MoreItemControl.AddItem(ImageManager.GetImage("carecenter\\tools\\full_system_test"), "RunScriptPage.systemtest.title",
                new ShowScriptConfirmationPage("scripts\\full_evritra.xml", null, null),
                "RunScriptPage.systemtest.text",
                this.scriptTable);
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
            this.components = new Container();
            this.scriptTable = new DoubleBufferedTableLayoutPanel(this.components);
            this.SuspendLayout();
            // 
            // scriptTable
            // 
            this.scriptTable.ColumnCount = 1;
            this.scriptTable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.scriptTable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.scriptTable.Dock = DockStyle.Fill;
            this.scriptTable.Location = new Point(0, 0);
            this.scriptTable.Name = "scriptTable";
            this.scriptTable.RowCount = 1;
            this.scriptTable.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.scriptTable.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.scriptTable.Size = new Size(150, 150);
            this.scriptTable.TabIndex = 0;
            // 
            // CareCenterRunScriptPage
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.scriptTable);
            this.Name = "CareCenterRunScriptPage";
            this.ResumeLayout(false);
        }
    }
}
