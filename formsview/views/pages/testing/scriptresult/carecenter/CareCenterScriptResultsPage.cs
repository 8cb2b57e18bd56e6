/*
 * The page shows the outcome of a finished script run and lets the user start the same script
 * again. The constructor takes the script and device from the container and creates a summary
 * dialog that lives as long as the page. It then builds one composite panel. Its header shows the
 * overall result as an icon and a coloured label. Its body holds a scrollable list of per-test
 * rows, grouped under device headers, followed by a navigation bar. The pass-count combo in that
 * bar feeds the test button, which clones the script and opens the running page. The resize
 * handlers re-fit the list to its contents.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using asapi;
using meldanix.controllers;
using meldanix.models;
using formsview.controllers.actions.pagenav;
using formsview.views.custom.controls;
using meldanix.models.properties;
using meldanix.models.script;
using meldanix.models.test;
using meldanix.views.controllers;
using meldanix.views.custom.controls;
using meldanix.views.custom.utilities;
using meldanix.views.pages.testing.scriptrunning;
using meldanix.views.pages.testing.scriptresult;
using meldanix.models.script.scriptresult;

namespace formsview.views.pages.testing.scriptresult.carecenter {
    /// <summary>
    /// Keeps the container it was given and the controls that later handlers need: the combo read
    /// on test clicks, and the scroll panel and row table that the resize handlers adjust.
    /// </summary>
    class CareCenterScriptResultsPage : UserControl {
        UIScriptContainer uiScriptContainer;
        Script script;
        Device device;
        /// <summary>
        /// Filled in AddWizardButtons and read in testButton_Click, so a click relies on the bar
        /// having been built first, which the constructor does.
        /// </summary>
        ComboBox multiPassCombo = new ComboBox();
        /// <summary>
        /// One dialog is shared by every result row. It is not a child control, so it is disposed
        /// through the Disposed handler in the constructor.
        /// </summary>
        TestRunSummaryDialog testRunSummaryDialog;

        /// <summary>
        /// dp is the scrolling host, and testRows is the table inside it. Both are assigned in
        /// AddTestRows and reused by the resize handler.
        /// </summary>
        DoubleBufferedPanel dp;
        DoubleBufferedTableLayoutPanel testRows;

        /// <summary>
        /// Loaded once per page and handed to every TestResultRowControl.
        /// </summary>
        Image backgroundImage = ImageManagerBase<Image, ImageManagerFactory>.GetImage("sys_info_back_white");

        System.ComponentModel.IContainer components;

        public CareCenterScriptResultsPage(UIScriptContainer uiScriptContainer) {
            // Runs first, so the page size and the Resize hook are in place before any content is
            // added.
            InitializeComponent();

            this.uiScriptContainer = uiScriptContainer;
            this.script = uiScriptContainer.Script;
            this.device = uiScriptContainer.Device;

            this.testRunSummaryDialog = new TestRunSummaryDialog(this.script);
            Disposed += delegate {
                this.testRunSummaryDialog.Dispose();
            };

            // Default header
            this.BackColor = AppSetting.THEME_COLOR_BACKGROUND.ColorValue;
            // All visible content comes from this one call, which builds the header and the body
            // together.
            Controls.Add(CCScriptResultsPage());
        }
        private MultiColorCompositePanel CCScriptResultsPage() {
            MultiColorCompositePanel panel = new MultiColorCompositePanel();
            panel.Dock = DockStyle.Fill;
            panel.Header.BrushType = CurvedContainerPanel.BRUSH_TYPE.SOLID;
            panel.Header.BackgroundColor = AppSetting.THEME_COLOR_BACKGROUND.ColorValue;
            panel.Header.BackColor = AppSetting.THEME_COLOR_BACKGROUND.ColorValue;
            // A zero width hides the composite panel's left bar.
            panel.LeftBar.Width = 0;
            panel.Padding = new Padding(3, 3, 13, 3);

            // One row with three auto-sized columns: title text, result icon, result name.
            DoubleBufferedTableLayoutPanel header = new DoubleBufferedTableLayoutPanel();
            header.AutoSize = true;
            header.BackColor = Color.Transparent;
            header.ColumnCount = 3;
            header.ColumnStyles.Add(new ColumnStyle());
            header.ColumnStyles.Add(new ColumnStyle());
            header.ColumnStyles.Add(new ColumnStyle());
            header.Dock = DockStyle.Fill;
            header.Margin = new Padding(0);
            header.RowCount = 1;
            header.RowStyles.Add(new RowStyle());

            // Help us improve
            SmartLabel l1 = new SmartLabel();
            l1.Anchor = (AnchorStyles.Top | AnchorStyles.Left);
            l1.Antialiased = true;
            l1.AutoSize = true;
            l1.BackColor = Color.Transparent;
            l1.Margin = new Padding(0);
            l1.Padding = new Padding(17, 1, 0, 0);
            l1.SmartFont = new SmartFont(SmartFontSize.NORMAL, SmartFontFamily.BOLD);
            l1.Text = MeldanixLocalization.GetString("AbstractTestConfirmationPage.testresults");
            header.Controls.Add(l1, 0, 0);
            // Result icon result
            PictureBox picture = new PictureBox();
            picture.Anchor = (AnchorStyles.Top | AnchorStyles.Left);
            // The icon, the label colour and the label text are all derived from script.result(),
            // so they always describe the same outcome.
            picture.Image = TestResultUtility.GetImage16FromTestResult(script.result());
            picture.Margin = new Padding(10, 8, 0, 0);
            picture.Size = new Size(12, 12);
            picture.SizeMode = PictureBoxSizeMode.Zoom;
            header.Controls.Add(picture, 1, 0);
            // Machine result
            SmartLabel l2 = new SmartLabel();
            l2.Anchor = (AnchorStyles.Top | AnchorStyles.Left);
            l2.Antialiased = true;
            l2.AutoSize = true;
            l2.BackColor = Color.Transparent;
            l2.SmartColor = TestResultUtility.GetColorFromTestResult(script.result());
            l2.Padding = new Padding(0, 1, 0, 0);
            l2.SmartFont = new SmartFont(SmartFontSize.NORMAL, SmartFontFamily.BOLD);
            l2.Text = script.result().localizedName();
            header.Controls.Add(l2, 2, 0);

            panel.Header.Controls.Add(header);
            panel.Body.Controls.Add(BodyTable());
            return panel;
        }

        /// <summary>
        /// The body is a single-column table. Rows are appended in call order, so the test list
        /// comes before the navigation bar.
        /// </summary>
        private DoubleBufferedTableLayoutPanel BodyTable() {
            DoubleBufferedTableLayoutPanel tlp = new DoubleBufferedTableLayoutPanel();
            tlp.AutoScroll = false;
            tlp.ColumnCount = 1;
            tlp.ColumnStyles.Add(new ColumnStyle());
            tlp.Dock = DockStyle.Fill;
            tlp.Padding = new Padding(13, 3, 3, 3);
            tlp.RowCount = 0;

            AddTestRows(tlp);
            AddWizardButtons(tlp);

            return tlp;
        }

        private void AddTestRows(DoubleBufferedTableLayoutPanel tlp) {
            // Add scroll panel to bottom
            dp = new DoubleBufferedPanel();
            dp.AutoScroll = true;
            dp.Dock = DockStyle.Fill;
            // This is only a starting size; testRows copies it, and its real height is set after
            // the rows are filled.
            dp.Size = new Size(500, 20);

            testRows = new DoubleBufferedTableLayoutPanel();
            testRows.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            testRows.AutoSize = true;
            testRows.ColumnCount = 1;
            testRows.ColumnStyles.Add(new ColumnStyle());
            testRows.RowCount = 0;
            testRows.Size = dp.Size;

            // Layout is suspended while rows are added and resumed near the end of this method.
            testRows.SuspendLayout();
            // We programmatically reset the height after layout on ClientSizeChanged events
            testRows.ClientSizeChanged += new EventHandler(testRows_ClientSizeChanged);

            // Populate with the test results
            Device curDevice = null;
            // Collects the result rows of the current device group, so duplicate test names are
            // fixed within each device separately.
            var testNamesOnDevice = new System.Collections.Generic.List<ITestNameHolder>();
            for (uint i = 0; i < script.multiPassTestRunCount(); i++) {
                asapi.MultiPassTestRun mptr = script.multiPassTestRunAtIndex(i);
                asapi.Test test = mptr.testRunSpec().test();

                // Each pass of an interactive test that did not PASS triggers a focus restore, so
                // this can run several times for one run.
                for (uint j = 0; j < mptr.passes(); ++j) {
                    if (test.isInteractive() && mptr.resultForPass(j).operatorNotEquals(asapi.TestResult.PASS())) {
                        // a failed interactive pass might have brought the window down, so we need to bring it back up
                        MainController.Instance.ViewController.RestoreFocusToMainWindow();
                    }
                }

                // A device header is added whenever the device GUID changes from the previous run.
                // Grouping therefore follows run order: runs on devices A, A, B, A produce three
                // headers, A, B and A.
                if (curDevice == null || curDevice.guid() != mptr.testRunSpec().device().guid()) {
                    curDevice = mptr.testRunSpec().device();

                    DeviceHeaderControl dc = new DeviceHeaderControl(curDevice);
                    dc.TitleStyle = true;
                    dc.Dock = DockStyle.Fill;
                    testRows.Controls.Add(dc, 0, testRows.RowCount++);
                    testRows.RowStyles.Add(new RowStyle());

                    // Fixes names for the group that just ended before clearing the list. For the
                    // first header the list is still empty.
                    TestUtility.FixTestNamesWhenDuplicates(testNamesOnDevice);
                    testNamesOnDevice.Clear();
                }

                TestResultRowControl trc = new TestResultRowControl(mptr, backgroundImage);
                TestResultIterator iterator = new TestResultIterator(mptr, script, trc);
                iterator.Start();

                trc.TestRunSummaryDialog = testRunSummaryDialog;
                trc.Dock = DockStyle.Fill;
                // Post-increment places the row at the old count and then grows the count by one.
                testRows.Controls.Add(trc, 0, testRows.RowCount++);
                testRows.RowStyles.Add(new RowStyle());
                testNamesOnDevice.Add(trc);

                // The tips row is filled by its own iterator before HasTips is checked. It is
                // added only if tips exist.
                TestResultTipsRowControl trtc = new TestResultTipsRowControl(mptr.testRunSpec().device());
                iterator = new TestResultIterator(mptr, script, trtc);
                iterator.Start();
                if (trtc.HasTips) {
                    trtc.Dock = DockStyle.Fill;
                    testRows.Controls.Add(trtc, 0, testRows.RowCount++);
                    testRows.RowStyles.Add(new RowStyle());
                }
            }
            // The last group never meets a device change, so its names are fixed here.
            TestUtility.FixTestNamesWhenDuplicates(testNamesOnDevice);

            testRows.ResumeLayout();
            // Setting the height explicitly from PreferredSize lets the scroll panel scroll over
            // the whole list.
            testRows.Height = testRows.PreferredSize.Height;
            dp.Controls.Add(testRows);

            // The list row takes 100% of the height, leaving the navigation bar at its auto size
            // below it.
            tlp.RowCount++; tlp.Controls.Add(dp, 0, tlp.RowCount - 1); tlp.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
        }

        private void testRows_ClientSizeChanged(object sender, EventArgs e) {
            var tlp = sender as DoubleBufferedTableLayoutPanel;
            if (tlp != null) {
                // Forcing layout before reading PreferredSize makes the height reflect the new
                // width.
                tlp.PerformLayout();
                tlp.Height = tlp.PreferredSize.Height;
            }
        }

        /// <summary>
        /// Five columns: the help link column stretches to 100%, and the label, combo, test and
        /// cancel columns auto-size.
        /// </summary>
        private void AddWizardButtons(DoubleBufferedTableLayoutPanel tlp) {
            DoubleBufferedTableLayoutPanel tableNav = new DoubleBufferedTableLayoutPanel();
            tableNav.AutoSize = true;
            tableNav.ColumnCount = 5;
            tableNav.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            tableNav.ColumnStyles.Add(new ColumnStyle());
            tableNav.ColumnStyles.Add(new ColumnStyle());
            tableNav.ColumnStyles.Add(new ColumnStyle());
            tableNav.ColumnStyles.Add(new ColumnStyle());
            tableNav.Dock = DockStyle.Fill;
            tableNav.RowCount = 1;
            tableNav.RowStyles.Add(new RowStyle());
            tableNav.Size = new Size(250, 20);

            // Help link
            SmartButton helpLink = new SmartButton();
            helpLink.Anchor = AnchorStyles.Left;
            helpLink.AutoSize = true;
            helpLink.Text = MeldanixLocalization.GetString("AbstractTestConfirmationPage.testresults");
            // The default text is replaced when the page style is CAREPOINT_3.
            if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.CAREPOINT_3) {
                helpLink.Text = MeldanixLocalization.GetString("TestResultsPage.helpCtrLogLink");
            }
            // Each click opens a new modal detailed-log form for this script and device.
            helpLink.Click += delegate(Object sender, EventArgs args) {
                new DetailedHTMLTestLogForm(script, device).ShowDialog();
            };
            tableNav.Controls.Add(helpLink, 0, 0);

            // Test run label
            SmartLabel testRunLabel = new SmartLabel();
            testRunLabel.Anchor = AnchorStyles.Right;
            testRunLabel.AutoSize = true;
            testRunLabel.Text = MeldanixLocalization.GetString("AbstractTestConfirmationPage.testruns");
            // Under CAREPOINT_3 the label and combo are configured but never added to the bar.
            if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() != PageStyle.CAREPOINT_3) {
                tableNav.Controls.Add(testRunLabel, 1, 0);
            }

            // Test run combo
            multiPassCombo.Anchor = AnchorStyles.Left;
            multiPassCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            multiPassCombo.Items.AddRange(new object[] { 1, 2, 5, 10, 25, 50, 100 });
            int selectedComboIndex = 0;
            // Searches for the preset equal to script.passes(). If none matches, the index ends at
            // Count. The value is then appended, so the index points at it: for 3 passes, index 7
            // selects the appended 3.
            for (; selectedComboIndex < multiPassCombo.Items.Count; ++selectedComboIndex) {
                if (Convert.ToUInt32(multiPassCombo.Items[selectedComboIndex]) == this.script.passes()) {
                    break;
                }
            }
            if (selectedComboIndex == multiPassCombo.Items.Count) {
                // The presets are boxed ints, so the appended value is also an int, and the
                // comparison converts each item to uint.
                multiPassCombo.Items.Add(Convert.ToInt32(this.script.passes()));
            }
            multiPassCombo.SelectedIndex = selectedComboIndex;
            multiPassCombo.Width = 45;

            if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() != PageStyle.CAREPOINT_3) {
                tableNav.Controls.Add(multiPassCombo, 2, 0);
            }

            // Scripts with interactive tests hide the pass-count controls, so only the preselected
            // count is used.
            testRunLabel.Visible = multiPassCombo.Visible = !ScriptUtility.ScriptContainsInteractiveTests(this.script);

            SmartButton testButton = new SmartButton();
            testButton.Anchor = AnchorStyles.Left;
            testButton.AutoSize = true;
            testButton.Padding = new Padding(10, 0, 10, 0);
            testButton.Text = MeldanixLocalization.GetString("AbstractTestConfirmationPage.test");
            tableNav.Controls.Add(testButton, 3, 0);
            testButton.Click += new EventHandler(testButton_Click);

            SmartButton cancelButton = new SmartButton();
            cancelButton.Anchor = AnchorStyles.Left;
            cancelButton.AutoSize = true;
            // Disabled, with no click handler attached.
            cancelButton.Enabled = false;
            cancelButton.Padding = new Padding(10, 0, 10, 0);
            cancelButton.Text = MeldanixLocalization.GetString("AbstractTestConfirmationPage.cancel");
            tableNav.Controls.Add(cancelButton, 4, 0);

            tlp.RowCount++; tlp.Controls.Add(tableNav, 0, tlp.RowCount - 1); tlp.RowStyles.Add(new RowStyle());
        }

        void testResultLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            new DetailedHTMLTestLogForm(script, device).ShowDialog();
        }

        /// <summary>
        /// Builds an unrun copy of the script with the chosen pass count. It keeps the device,
        /// category node and windowed flag, then hands navigation to the action manager.
        /// </summary>
        private void testButton_Click(object sender, EventArgs e) {
            Script requested = ScriptUtility.CloneToNotRunnedScript(this.script, Convert.ToUInt32(multiPassCombo.SelectedItem));
            MainController.Instance.ActionManager.Execute(new ShowScriptRunningPage(new UIScriptContainer(requested, uiScriptContainer.Device, uiScriptContainer.CategoryNode, uiScriptContainer.Windowed)));
        }

        private void CareCenterScriptResultsPage_Resize(object sender, EventArgs e) {
            // Toggling AutoSize off and on makes dp recompute its size before testRows is widened
            // to match it.
            dp.AutoSize = false;
            dp.AutoSize = true;
            dp.Dock = DockStyle.Fill;

            testRows.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            testRows.Width = dp.Width;
        }

        /// <summary>
        /// Disposes the designer container when disposing, then lets the base class dispose the
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-style setup: fixed 750x664 size, no auto-scaling, and the Resize handler
        /// hooked.
        /// </summary>
        private void InitializeComponent() {
            this.SuspendLayout();
            // 
            // CareCenterScriptResultsPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "CareCenterScriptResultsPage";
            this.Size = new System.Drawing.Size(750, 664);
            this.Resize += new System.EventHandler(this.CareCenterScriptResultsPage_Resize);
            this.ResumeLayout(false);
        }
    }
}
