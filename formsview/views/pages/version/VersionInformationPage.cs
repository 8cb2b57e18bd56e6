/*
 * Lists name and version pairs in a two-column scrolling table: the program's own version first,
 * then one row for each module returned by firstModule and then nextModule.
 */
using System.Windows.Forms;
using asapi;
using meldanix.models.properties;
using meldanix.models.version;
using meldanix.views.custom.controls;
using meldanix.views.custom.utilities;

namespace formsview.views.pages.version
{
    /// <summary>
    /// The versions of the program and of each test module of the diagnostic engine, one row
    /// each.
    /// </summary>
    internal class VersionInformationPage : UserControl
    {
        /// <summary>
        /// RowCount doubles as the index of the next free row; the title and AddRow both increment
        /// it.
        /// </summary>
        private readonly DoubleBufferedTableLayoutPanel table = new DoubleBufferedTableLayoutPanel();

        public VersionInformationPage()
        {
            table.Dock = DockStyle.Fill;
            table.AutoScroll = true;
            table.ColumnCount = 2;
            // Column 0 sizes to the longest name and column 1 takes the remaining width.
            table.ColumnStyles.Add(new ColumnStyle());
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            Controls.Add(table);
            Padding = new Padding(12);

            SmartLabel title = new SmartLabel();
            title.AutoSize = true;
            title.Text = MeldanixLocalization.GetString("VersionInformationPage.title");
            title.SmartFont = new SmartFont(SmartFontSize.Header1, SmartFontStyle.Bold);
            table.Controls.Add(title, 0, table.RowCount++);
            // The title spans both columns so that its width does not widen the name column.
            table.SetColumnSpan(title, 2);

            AddRow(MeldanixLocalization.GetString("AboutPage.header"), VersionUtility.GetMajorMinorBuildIDRevision());
            // The loop ends at the first null module; with no modules only the program row is
            // shown.
            for (Module module = asapicsharp.firstModule(); module != null; module = asapicsharp.nextModule())
            {
                Version moduleVersion = module.version();
                // Formatted as major.minor.buildid.revision, for example 2.1.40.3.
                AddRow(module.localizedName(), moduleVersion.major() + "." + moduleVersion.minor() + "." + moduleVersion.buildid() + "." + moduleVersion.revision());
            }
        }

        private void AddRow(string name, string version)
        {
            SmartLabel nameLabel = new SmartLabel();
            nameLabel.AutoSize = true;
            nameLabel.Text = name;
            SmartLabel versionLabel = new SmartLabel();
            versionLabel.AutoSize = true;
            versionLabel.Text = version;
            // Both labels share one row: the index is read for the name and then read and
            // incremented for the version.
            table.Controls.Add(nameLabel, 0, table.RowCount);
            table.Controls.Add(versionLabel, 1, table.RowCount++);
        }
    }
}
