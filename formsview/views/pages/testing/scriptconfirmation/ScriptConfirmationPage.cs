/*
 * Builds a one-column body table row by row: title, an optional device or category header,
 * confirmation text, an optional settings box, a scrolling test list, a cannot-run warning and the
 * buttons. The test list is then filled from the current script. A page made from a script uses
 * that script as given. One made from a specification takes its script from a
 * ScriptSpecificationControl and rebuilds the test list each time that control reports a new
 * script. Test hands a new Script, with its passes set from the run-count choice, to the
 * running-page action along with the device, category node and windowed flag; Cancel returns to
 * the previous page in the history.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using asapi;
using meldanix.controllers;
using formsview.controllers.actions.pagenav;
using meldanix.models.properties;
using meldanix.models.script;
using meldanix.models.script.conditionalscripts;
using meldanix.models.test;
using meldanix.views.custom.controls;
using meldanix.views.custom.utilities;

namespace formsview.views.pages.testing.scriptconfirmation
{
    /// <summary>
    /// The test confirmation page of the styles without a Care Center frame: the device or
    /// category, the choices of a script specification, one row per test that will run, how many
    /// times to run them, and Test and Cancel. With no test to run the page says so and Test is
    /// off, so nothing can be confirmed.
    /// </summary>
    internal class ScriptConfirmationPage : UserControl
    {
        /// <summary>
        /// Either device or categoryNode may be null; the title and header in BuildPage pick
        /// whichever is set, preferring the device.
        /// </summary>
        private readonly Device device;
        private readonly CategoryNode categoryNode;
        private readonly ScriptSpecification scriptSpecification;
        /// <summary>
        /// Not readonly: a specification page replaces it each time the settings control reports a
        /// new script, and ShowTests and testButton_Click always read the current one.
        /// </summary>
        private Script script;
        /// <summary>
        /// Stays null on a page made from a script, which is why the windowed flag is read through
        /// a null check.
        /// </summary>
        private ScriptSpecificationControl scriptSpecControl;

        private readonly DoubleBufferedTableLayoutPanel bodyTable = new DoubleBufferedTableLayoutPanel();
        /// <summary>
        /// These controls are fields because ShowTests clears, shows, hides or disables them every
        /// time it runs, not only while BuildPage builds the page.
        /// </summary>
        private readonly DoubleBufferedTableLayoutPanel testRows = new DoubleBufferedTableLayoutPanel();
        private readonly SmartLabel cannotRunLabel = new SmartLabel();
        private readonly SmartLabel testRunsLabel = new SmartLabel();
        private readonly ComboBox testRunsCombo = new ComboBox();
        private readonly SmartButton testButton = new SmartButton();

        /// <summary>
        /// scriptSpecification stays null here, so no settings control is made; the script must not
        /// be null, because ShowTests, and the title when no device is given, read it.
        /// </summary>
        public ScriptConfirmationPage(Script script, Device device, CategoryNode categoryNode)
        {
            this.script = script;
            this.device = device;
            this.categoryNode = categoryNode;
            BuildPage();
        }

        /// <summary>
        /// The script stays null until BuildPage takes it from the ScriptSpecificationControl.
        /// </summary>
        public ScriptConfirmationPage(ScriptSpecification scriptSpecification, Device device, CategoryNode categoryNode)
        {
            this.scriptSpecification = scriptSpecification;
            this.device = device;
            this.categoryNode = categoryNode;
            BuildPage();
        }

        /// <summary>
        /// AddRow numbers rows in the order it is called, so the order of the statements below is
        /// the order of the rows on screen.
        /// </summary>
        private void BuildPage()
        {
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.Transparent;
            Name = "ScriptConfirmationPage";

            bodyTable.ColumnCount = 1;
            bodyTable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            bodyTable.Dock = DockStyle.Fill;
            bodyTable.RowCount = 0;

            SmartLabel title = new SmartLabel();
            title.AutoSize = true;
            title.SmartFont = new SmartFont(SmartFontSize.Large, SmartFontStyle.Bold);
            // Title precedence: a device names the page by its type, else the specification's name
            // is used, else the script's description; so a specification page opened for a device
            // shows the device type, not the specification name.
            if (device != null)
            {
                title.Text = MeldanixLocalization.GetString("AbstractTestConfirmationPage.test") + " " + device.deviceType().localizedDescription();
            }
            else if (scriptSpecification != null)
            {
                title.Text = scriptSpecification.Name;
            }
            else
            {
                title.Text = script.description();
            }
            AddRow(title, new RowStyle());

            if (device != null || categoryNode != null)
            {
                DeviceHeaderControl header = device != null ? new DeviceHeaderControl(device) : new DeviceHeaderControl(categoryNode);
                header.TitleStyle = true;
                AddRow(header, new RowStyle());
            }

            SmartLabel confirmation = new SmartLabel();
            confirmation.AutoSize = true;
            confirmation.Text = MeldanixLocalization.GetString("AbstractTestConfirmationPage.confirmation");
            AddRow(confirmation, new RowStyle());

            // The specification's choices give the script; each new choice gives a new one.
            if (scriptSpecification != null)
            {
                scriptSpecControl = new ScriptSpecificationControl(scriptSpecification, device);
                // Each new script replaces the field and the rows are rebuilt at once, so the list
                // always matches the chosen settings.
                scriptSpecControl.OnScriptChanged += delegate(Script newScript, bool timeBased)
                {
                    script = newScript;
                    ShowTests();
                };
                // The initial script is read from the control here, so it is set before ShowTests
                // first reads it at the end of BuildPage.
                script = scriptSpecControl.Script;
                // With DisplayPanel false the control is still made and still supplies the script
                // and the windowed flag, but it is not placed on the page.
                if (scriptSpecControl.DisplayPanel)
                {
                    SmartGroupBox settings = new SmartGroupBox();
                    settings.Text = MeldanixLocalization.GetString("AbstractTestConfirmationPage.settings");
                    settings.AutoSize = true;
                    settings.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                    scriptSpecControl.Location = new Point(6, 18);
                    settings.Controls.Add(scriptSpecControl);
                    AddRow(settings, new RowStyle());
                    // AddRow has set Fill; resetting the docking afterwards lets the auto-sized
                    // group box keep its own size at the top left instead of stretching across the
                    // row.
                    settings.Dock = DockStyle.None;
                    settings.Anchor = AnchorStyles.Left | AnchorStyles.Top;
                }
            }

            DoubleBufferedPanel scrolling = new DoubleBufferedPanel();
            scrolling.AutoScroll = true;
            scrolling.Dock = DockStyle.Fill;
            // testRows is docked to the top and auto-sized inside an auto-scroll panel, so a long
            // list grows the inner table and the panel scrolls.
            testRows.AutoSize = true;
            testRows.ColumnCount = 1;
            testRows.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            testRows.Dock = DockStyle.Top;
            scrolling.Controls.Add(testRows);
            // This is the only percent row of the body, so the test list takes all spare height
            // and every other row takes its content's height.
            AddRow(scrolling, new RowStyle(SizeType.Percent, 100F));

            cannotRunLabel.AutoSize = true;
            cannotRunLabel.SmartColor = Color.Red;
            cannotRunLabel.Text = MeldanixLocalization.GetString("TestConfirmationPage.CannotRun");
            AddRow(cannotRunLabel, new RowStyle());

            AddRow(ButtonRow(), new RowStyle());
            Controls.Add(bodyTable);

            ShowTests();
        }

        private DoubleBufferedTableLayoutPanel ButtonRow()
        {
            DoubleBufferedTableLayoutPanel buttons = new DoubleBufferedTableLayoutPanel();
            buttons.AutoSize = true;
            buttons.Dock = DockStyle.Fill;
            // Column 0 takes all spare width and pushes the label, combo, Test and Cancel (columns
            // 1 to 4) to the right edge.
            buttons.ColumnCount = 5;
            buttons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            buttons.ColumnStyles.Add(new ColumnStyle());
            buttons.ColumnStyles.Add(new ColumnStyle());
            buttons.ColumnStyles.Add(new ColumnStyle());
            buttons.ColumnStyles.Add(new ColumnStyle());
            buttons.RowCount = 1;

            testRunsLabel.Anchor = AnchorStyles.Right;
            testRunsLabel.AutoSize = true;
            testRunsLabel.Text = MeldanixLocalization.GetString("AbstractTestConfirmationPage.testruns");
            buttons.Controls.Add(testRunsLabel, 1, 0);
            testRunsCombo.Anchor = AnchorStyles.Left;
            testRunsCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            // The allowed run counts; index 0 makes one run the default. Items are boxed ints,
            // converted to uint when Test is pressed.
            testRunsCombo.Items.AddRange(new object[] { 1, 2, 5, 10, 25, 50, 100 });
            testRunsCombo.SelectedIndex = 0;
            testRunsCombo.Width = 50;
            buttons.Controls.Add(testRunsCombo, 2, 0);

            testButton.AutoSize = true;
            testButton.Text = MeldanixLocalization.GetString("AbstractTestConfirmationPage.test");
            testButton.Click += new EventHandler(testButton_Click);
            buttons.Controls.Add(testButton, 3, 0);

            SmartButton cancelButton = new SmartButton();
            cancelButton.AutoSize = true;
            cancelButton.Text = MeldanixLocalization.GetString("AbstractTestConfirmationPage.cancel");
            cancelButton.Click += new EventHandler(cancelButton_Click);
            buttons.Controls.Add(cancelButton, 4, 0);
            return buttons;
        }

        /// <summary>
        /// Each call places the control in row RowCount and then increments it; for example, the
        /// title goes to row 0 and the device header to row 1.
        /// </summary>
        private void AddRow(Control control, RowStyle style)
        {
            control.Dock = DockStyle.Fill;
            bodyTable.Controls.Add(control, 0, bodyTable.RowCount++);
            bodyTable.RowStyles.Add(style);
        }

        /// <summary>
        /// One row per test of the script, under a heading per device when it tests several. With
        /// no test the page says that nothing can run and Test is off; tests that ask the user run
        /// once.
        /// </summary>
        private void ShowTests()
        {
            // Layout is suspended while the rows are cleared and re-added, so the table lays
            // itself out once instead of once per row.
            testRows.SuspendLayout();
            testRows.Controls.Clear();
            testRows.RowCount = 0;
            testRows.RowStyles.Clear();

            List<ITestNameHolder> holders = new List<ITestNameHolder>();
            // With a single device no headers are drawn and all rows form one group for the
            // duplicate-name step.
            bool singleDevice = ScriptUtility.HasSingleDevice(script);
            Device lastDevice = null;
            bool alternate = false;
            for (uint i = 0; i < script.testRunSpecCount(); i++)
            {
                TestRunSpec testRunSpec = script.testRunSpecAtIndex(i);
                // A header is added whenever a test's device guid differs from the previous
                // test's, so only adjacent tests share a header; devices A, A, B, A give three
                // headers.
                if (!singleDevice && (lastDevice == null || lastDevice.guid() != testRunSpec.device().guid()))
                {
                    lastDevice = testRunSpec.device();
                    // The rows of the device just finished are passed as one group before the next
                    // group starts; the first call receives an empty list.
                    TestUtility.FixTestNamesWhenDuplicates(holders);
                    holders.Clear();
                    DeviceHeaderControl header = new DeviceHeaderControl(lastDevice);
                    header.Dock = DockStyle.Fill;
                    testRows.Controls.Add(header, 0, testRows.RowCount++);
                    testRows.RowStyles.Add(new RowStyle());
                    // Alternation restarts under each header, so each device's first row gets
                    // false.
                    alternate = false;
                }
                TestConfirmationRow row = new TestConfirmationRow(testRunSpec, alternate);
                row.Dock = DockStyle.Fill;
                testRows.Controls.Add(row, 0, testRows.RowCount++);
                testRows.RowStyles.Add(new RowStyle());
                holders.Add(row);
                // Consecutive rows get alternating values: false, true, false and so on.
                alternate = !alternate;
            }
            // Handles the last group, or the only group when there is a single device.
            TestUtility.FixTestNamesWhenDuplicates(holders);
            testRows.ResumeLayout();

            bool canRun = script.testRunSpecCount() > 0;
            testButton.Enabled = canRun;
            cannotRunLabel.Visible = !canRun;
            // When the script contains interactive tests, the run-count label and combo are
            // hidden, and testButton_Click then uses one pass.
            testRunsLabel.Visible = testRunsCombo.Visible = !ScriptUtility.ScriptContainsInteractiveTests(script);
        }

        private void testButton_Click(object sender, EventArgs e)
        {
            // Repeats the check that disabled the button, so a click with no tests does nothing.
            if (script.testRunSpecCount() == 0)
            {
                return;
            }
            // The pass count is set on a new Script made from the current one, not on the current
            // script itself.
            Script scriptToRun = new Script(script);
            // A hidden combo means one pass; otherwise the chosen count is used, for example 25.
            scriptToRun.setPasses(testRunsCombo.Visible ? Convert.ToUInt32(testRunsCombo.SelectedItem) : 1);
            // Only a settings control can ask for a windowed run; a page made from a script always
            // passes false.
            bool windowed = scriptSpecControl != null && scriptSpecControl.Windowed;
            MainController.Instance.ActionManager.Execute(
                new ShowScriptRunningPage(new UIScriptContainer(scriptToRun, device, categoryNode, windowed)));
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            MainController.Instance.ActionManager.PageHistory.GotoPreviousPage();
        }
    }
}
