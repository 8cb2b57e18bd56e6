/*
 * Shows two columns of system information on the gaming home page by walking two named sysinfo
 * pages with SysinfoPageIterator, with this class as the callback handler. Before each walk, the
 * constructor points targetTable at the left or right table, and each Handle callback builds a
 * small table for a section, device or property and appends it as a new row of that target. Each
 * Handle call raises its own nesting counter and the matching End call lowers it, and the sum of
 * the three counters sets each row's left indent. The scroll range follows the height of the
 * auto-sizing body table.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using meldanix.models.properties;
using meldanix.models.sysinfo.page;
using meldanix.views.custom.controls;
using meldanix.views.custom.utilities;

namespace formsview.views.pages.home.gaming
{
    internal class GamingHomePage : UserControl, ISysinfoPageHandler
    {
        /// <summary>
        /// Pixels of extra left margin per nesting level.
        /// </summary>
        private int indentSize = 4;
        /// <summary>
        /// All three counters start at -1, meaning nothing is open; Handle calls raise them and End
        /// calls lower them.
        /// </summary>
        private int deviceLevel = -1;
        private int sectionLevel = -1;
        private int propertyLevel = -1;

        private DoubleBufferedTableLayoutPanel targetTable;

        private IContainer components;
        private DoubleBufferedTableLayoutPanel bodyLayoutPanel;
        private DoubleBufferedTableLayoutPanel leftSysinfoTable;
        private DoubleBufferedTableLayoutPanel rightSysinfoTable;
        private DoubleBufferedPanel scrollingPanel;
        
        public GamingHomePage()
        {
            InitializeComponent();

            // The designer gives each side one row with a 50 percent style; clearing both makes
            // the first appended row land in row 0.
            leftSysinfoTable.RowCount = 0; 
            leftSysinfoTable.RowStyles.Clear();
            rightSysinfoTable.RowCount = 0;
            rightSysinfoTable.RowStyles.Clear();

            SysinfoPageIterator iterator = new SysinfoPageIterator(this, "sysinfo-hp-gaming-left");
            // targetTable must be set before Iterate, because each callback appends to whichever
            // table it names at that moment.
            targetTable = leftSysinfoTable;
            iterator.Iterate();

            iterator = new SysinfoPageIterator(this, "sysinfo-hp-gaming-right");
            targetTable = rightSysinfoTable;
            iterator.Iterate();

            // With no target, any later callback still builds its row but adds it nowhere.
            targetTable = null;
        }

        /// <summary>
        /// Nothing to finish here, because rows are added as each callback arrives.
        /// </summary>
        public void IterationCompleted()
        {
        }

        public void HandleSection(string title, string imageName, string trackName)
        {
            // The track name is ignored; the section is shown exactly as in the two-argument
            // overload.
            HandleSection(title, imageName);
        }

        public void HandleSection(string title, string imageName)
        {

            sectionLevel++;

            DoubleBufferedTableLayoutPanel contentTable = new DoubleBufferedTableLayoutPanel();

            contentTable.AutoSize = true;

            contentTable.ColumnCount = 2;
            contentTable.ColumnStyles.Add(new ColumnStyle());
            contentTable.ColumnStyles.Add(new ColumnStyle());

            contentTable.Dock = DockStyle.Fill;
            

            contentTable.RowCount = 2;
            contentTable.RowStyles.Add(new RowStyle());
            contentTable.RowStyles.Add(new RowStyle());
            

            // Row 0 holds a 24-pixel image and the title; row 1 holds a separator that spans both
            // columns.
            PictureBox img = new PictureBox();
            img.Anchor = AnchorStyles.Right;
            img.Image = ImageManagerFactory.GetImage24(imageName);
            img.Size = new Size(24, 24);

            SmartLabel label = new SmartLabel();
            label.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            label.AutoSize = false;
            label.AutoSizeVertical = true;
            label.Text = title;

            SeparatorLine separatorLine = new SeparatorLine();
            separatorLine.Dock = DockStyle.Fill;
            separatorLine.MinimumSize = new Size(0, 2);

            contentTable.Controls.Add(img, 0, 0);
            contentTable.Controls.Add(label, 1, 0);
            contentTable.Controls.Add(separatorLine, 0, 1);
            contentTable.SetColumnSpan(separatorLine, 2);

            // Indent example: a top-level section has counters device -1, section 0, property -1,
            // giving (-1 + 0 - 1 + 2) * 4 = 0 extra pixels; a device inside it gives 4, and a
            // property inside that device gives 8.
            contentTable.Margin = new Padding(contentTable.Margin.Left + (deviceLevel + sectionLevel + propertyLevel + 2) * indentSize,
                contentTable.Margin.Top, contentTable.Margin.Right, contentTable.Margin.Bottom);

            if (targetTable != null)
            {
                // RowCount++ passes the current row and then grows the count, so rows fill in
                // callback order.
                targetTable.Controls.Add(contentTable, 0, targetTable.RowCount++);
            }
        }

        public void EndSection()
        {
            sectionLevel--;
        }

        public void HandleDevice(string title)
        {
            deviceLevel++;

            DoubleBufferedTableLayoutPanel contentTable = new DoubleBufferedTableLayoutPanel();

            contentTable.AutoSize = true;

            contentTable.ColumnCount = 2;
            contentTable.ColumnStyles.Add(new ColumnStyle());
            contentTable.ColumnStyles.Add(new ColumnStyle());

            contentTable.Dock = DockStyle.Fill;
            

            contentTable.RowCount = 1;
            contentTable.RowStyles.Add(new RowStyle());
            

            PictureBox img = new PictureBox();
            img.Anchor = AnchorStyles.Right;
            // Every device shows the same 16-pixel placeholder image, whatever its title.
            img.Image = ImageManagerFactory.GetImage16("na");
            img.Size = new Size(16, 16);

            SmartLabel label = new SmartLabel();
            label.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            label.AutoSize = false;
            label.AutoSizeVertical = true;
            label.SmartFont = new SmartFont(SmartFontSize.Size12_FF);
            label.Text = title;

            contentTable.Controls.Add(img, 0, 0);
            contentTable.Controls.Add(label, 1, 0);

            contentTable.Margin = new Padding(contentTable.Margin.Left + (deviceLevel + sectionLevel + propertyLevel + 2) * indentSize,
                contentTable.Margin.Top, contentTable.Margin.Right, contentTable.Margin.Bottom);

            if (targetTable != null)
            {
                targetTable.Controls.Add(contentTable, 0, targetTable.RowCount++);
            }
        }

        public void EndDevice()
        {
            deviceLevel--;
        }

        public void HandleProperty(string key, string value)
        {
            // Raised before the margin is computed, so a property counts its own level; without a
            // matching EndProperty, later rows keep shifting right.
            propertyLevel++;

            DoubleBufferedTableLayoutPanel contentTable = new DoubleBufferedTableLayoutPanel();

            contentTable.AutoSize = true;

            contentTable.ColumnCount = 2;
            contentTable.ColumnStyles.Add(new ColumnStyle());
            contentTable.ColumnStyles.Add(new ColumnStyle());

            contentTable.Dock = DockStyle.Fill;
            

            contentTable.RowCount = 1;
            contentTable.RowStyles.Add(new RowStyle());
            

            SmartLabel keyLabel = new SmartLabel();
            keyLabel.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            keyLabel.AutoSize = false;
            keyLabel.AutoSizeVertical = true;
            keyLabel.SmartFont = new SmartFont(SmartFontSize.Size12_FF);
            keyLabel.Text = key;
            // A colon follows the key only when value is not the empty string; a null value still
            // gets one.
            if (value != "")
            {
                keyLabel.Text += ": ";
            }

            // Every key label is 125 pixels wide, so values in rows with the same indent start at
            // the same offset.
            keyLabel.Width = 125;

            SmartLabel valueLabel = new SmartLabel();
            valueLabel.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            valueLabel.AutoSize = false;
            valueLabel.AutoSizeVertical = true;
            valueLabel.SmartFont = new SmartFont(SmartFontSize.Size12_FF);
            valueLabel.Text = value;
            valueLabel.TitleStyle = true;

            contentTable.Controls.Add(keyLabel, 0, 0);
            contentTable.Controls.Add(valueLabel, 1, 0);

            contentTable.Margin = new Padding(contentTable.Margin.Left + (deviceLevel + sectionLevel + propertyLevel + 2) * indentSize,
                contentTable.Margin.Top, contentTable.Margin.Right, contentTable.Margin.Bottom);

            if (targetTable != null)
            {
                targetTable.Controls.Add(contentTable, 0, targetTable.RowCount++);
            }
        }

        public void EndProperty()
        {
            propertyLevel--;
        }

        private void bodyLayoutPanel_SizeChanged(object sender, EventArgs e)
        {
            // A width of 0 limits scrolling to the vertical direction; the height tracks the
            // auto-sizing body table as rows are added.
            scrollingPanel.AutoScrollMinSize = new Size(0, bodyLayoutPanel.Height);
            scrollingPanel.PerformLayout();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each side table is anchored and auto-sized inside a two-column, 50/50 body table, and
        /// the body table's size changes drive the scroll range.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            scrollingPanel = new DoubleBufferedPanel(components);
            bodyLayoutPanel = new DoubleBufferedTableLayoutPanel(components);
            leftSysinfoTable = new DoubleBufferedTableLayoutPanel(components);
            rightSysinfoTable = new DoubleBufferedTableLayoutPanel(components);
            scrollingPanel.SuspendLayout();
            bodyLayoutPanel.SuspendLayout();
            SuspendLayout();

            scrollingPanel.Controls.Add(bodyLayoutPanel);
            scrollingPanel.Dock = DockStyle.Fill;
            scrollingPanel.Location = new Point(0, 0);
            scrollingPanel.Name = "scrollingPanel";
            scrollingPanel.Size = new Size(640, 480);
            scrollingPanel.TabIndex = 1;

            bodyLayoutPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            bodyLayoutPanel.AutoSize = true;
            bodyLayoutPanel.ColumnCount = 2;
            bodyLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            bodyLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            bodyLayoutPanel.Controls.Add(leftSysinfoTable, 0, 0);
            bodyLayoutPanel.Controls.Add(rightSysinfoTable, 1, 0);
            bodyLayoutPanel.Location = new Point(3, 3);
            bodyLayoutPanel.Name = "bodyLayoutPanel";
            bodyLayoutPanel.RowCount = 1;
            bodyLayoutPanel.RowStyles.Add(new RowStyle());
            bodyLayoutPanel.Size = new Size(634, 19);
            bodyLayoutPanel.TabIndex = 0;
            bodyLayoutPanel.SizeChanged += new EventHandler(bodyLayoutPanel_SizeChanged);

            leftSysinfoTable.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            leftSysinfoTable.AutoSize = true;
            leftSysinfoTable.ColumnCount = 1;
            leftSysinfoTable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            leftSysinfoTable.Location = new Point(3, 3);
            leftSysinfoTable.Name = "leftSysinfoTable";
            leftSysinfoTable.RowCount = 1;
            leftSysinfoTable.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            leftSysinfoTable.Size = new Size(311, 0);
            leftSysinfoTable.TabIndex = 0;

            rightSysinfoTable.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            rightSysinfoTable.AutoSize = true;
            rightSysinfoTable.ColumnCount = 1;
            rightSysinfoTable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            rightSysinfoTable.Location = new Point(320, 3);
            rightSysinfoTable.Name = "rightSysinfoTable";
            rightSysinfoTable.RowCount = 1;
            rightSysinfoTable.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            rightSysinfoTable.Size = new Size(311, 0);
            rightSysinfoTable.TabIndex = 0;

            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.Transparent;
            Controls.Add(scrollingPanel);
            Name = "GamingHomePage";
            Size = new Size(640, 480);
            scrollingPanel.ResumeLayout(false);
            scrollingPanel.PerformLayout();
            bodyLayoutPanel.ResumeLayout(false);
            bodyLayoutPanel.PerformLayout();
            ResumeLayout(false);
        }
    }
}
