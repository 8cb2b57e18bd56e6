/*
 * A WinForms user control that shows a running script's progress. The header holds a title, a
 * percent label and a progress bar, the body lists each test run grouped under device headers, and
 * a button row at the bottom has Cancel as its only active control. The constructor builds the
 * whole layout first, then registers a script observer for percent updates and, only for scripts
 * without parallel tests, a test run observer that reports the current test. Observer callbacks
 * are routed through the ThreadSafe methods, which re-enter themselves on the UI thread when
 * called from elsewhere. When the script finishes, the window title is restored, the summary
 * dialog is disposed and the results page is shown.
 */
#region using

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using meldanix.helpers;
using meldanix.helpers.externalinterfaces;

using meldanix.models.engine;
using meldanix.models.properties;
using meldanix.models.scriptlet.external;
using meldanix.models.script;
using meldanix.models.test;
using meldanix.models.version;

using meldanix.views;
using meldanix.views.custom.controls;
using meldanix.views.custom.utilities;
using meldanix.views.pages.testing.scriptrunning;

using meldanix.controllers;
using meldanix.controllers.actions.testing;
using meldanix.controllers.actions.pagenav;

using formsview.controllers.actions.pagenav;
using formsview.views.pages;

using asapi;

#endregion

namespace formsview.views.pages.testing.scriptrunning.carecenter {
    /// <summary>
    ///     Page shown while a script is running.
    /// </summary>
    class CareCenterScriptRunningPage : UserControl, IRunScriptActionObserver {
        #region Fields

        /// <summary>
        /// Kept so the results page can be opened for the same container once the script finishes.
        /// </summary>
        private UIScriptContainer uiScriptContainer;
        private Script script;
        /// <summary>
        /// True only for the first page created in the process, and only if the backgroundmon
        /// command-line option was given; later pages keep the default false.
        /// </summary>
        private bool progressInTitle;
        /// <summary>
        /// Created in AddTestRows, given to rows only when the script has no parallel tests, and
        /// disposed just before navigating to the results page.
        /// </summary>
        private TestRunSummaryDialog testRunSummaryDialog;
        private TestRunObserverWrapper tRunObserverWrapper;
        /// <summary>
        /// Scrollable host for testRows; non-parallel rows get it as their ScrollingParent.
        /// </summary>
        private DoubleBufferedPanel scrollingPanel;
        private IContainer components;
        /// <summary>
        /// These field initializers run before the constructor body, so CCScriptRunningPage can
        /// configure and place these controls.
        /// </summary>
        private ScriptObserverWrapper scriptObserver = new ScriptObserverWrapper();
        private SmartLabel slPercent = new SmartLabel();
        private SmartProgressBar pbProgress = new SmartProgressBar();
        private SmartLabel lbProgress = new SmartLabel();
        private DoubleBufferedTableLayoutPanel testRows = new DoubleBufferedTableLayoutPanel();
        /// <summary>
        /// One image instance is handed to every TestRunRow.
        /// </summary>
        private System.Drawing.Image backgroundImage = ImageManagerBase<System.Drawing.Image, ImageManagerFactory>.GetImage("sys_info_back_white");
        /// <summary>
        /// Static, so it is shared by every instance in the process and the command-line check runs
        /// at most once.
        /// </summary>
        private static bool firstRun = true;

        #endregion

        #region Constructors

        /// <summary>
        ///     Constructor
        /// </summary>
        /// <param name="uiScriptContainer">Container of the script that is running</param>
        public CareCenterScriptRunningPage(UIScriptContainer uiScriptContainer) {
            // Sets size and scaling before any child controls are added.
            InitializeComponent();
            this.uiScriptContainer = uiScriptContainer;
            this.script = uiScriptContainer.Script;
            
            BackColor = AppSetting.THEME_COLOR_BACKGROUND.ColorValue;

            // The layout is built before any observer is registered, so the controls the handlers
            // update are already configured and testRunSummaryDialog already exists.
            Controls.Add(CCScriptRunningPage());

            script.registerScriptObserver(scriptObserver);
            // Only the event type is checked; the percentage itself is read fresh from the script
            // on the UI thread.
            scriptObserver.OnScriptStateChange += delegate(object source, ScriptStateChangeEventInterface args) {
                if (args.Type == ScriptEventType.SCRIPT_PERCENT_COMPLETE_UPDATED) {
                    ThreadSafeUpdatePercentage(null);
                }
            };

            tRunObserverWrapper = new TestRunObserverWrapper();
            script.registerTestRunObserver(tRunObserverWrapper);

            // With parallel tests no start handler is attached, so lbProgress stays hidden for the
            // whole run.
            if (!script.ScriptHasParallelTests()) {
                tRunObserverWrapper.OnTestStateChanged += HandleTestStartEvent;
            }

            if (firstRun) {
                firstRun = false;
                progressInTitle = MainController.Instance.CommandLineManager.HasGivenOption("backgroundmon");
            }
        }

        /// <summary>
        /// Header row 0 holds title, percent and progress bar in three columns; row 1 holds
        /// lbProgress spanning all columns, hidden until the first test event.
        /// </summary>
        private MultiColorCompositePanel CCScriptRunningPage() {
            DoubleBufferedTableLayoutPanel titleTable = new DoubleBufferedTableLayoutPanel();
            titleTable.AutoSize = true;
            titleTable.BackColor = System.Drawing.Color.Transparent;
            titleTable.ColumnCount = 3;
            titleTable.ColumnStyles.Add(new ColumnStyle());
            titleTable.ColumnStyles.Add(new ColumnStyle());
            // The first two columns size to their labels and this 100% column lets the progress
            // bar take the remaining width.
            titleTable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            titleTable.RowStyles.Add(new RowStyle());
            titleTable.RowStyles.Add(new RowStyle());
            titleTable.Dock = DockStyle.Fill;
            titleTable.Margin = new Padding(0);
            titleTable.Name = "layoutPanel";
            titleTable.RowCount = 1;
            titleTable.RowStyles.Add(new RowStyle());

            SmartLabel lbTitle = new SmartLabel();
            lbTitle.Anchor = AnchorStyles.Left;
            lbTitle.Antialiased = true;
            lbTitle.AutoSize = true;
            lbTitle.BackColor = System.Drawing.Color.Transparent;
            lbTitle.Margin = new Padding(0);
            lbTitle.Name = "slTitle";
            lbTitle.Padding = new Padding(17, 1, 0, 0);//left, top
            lbTitle.SmartFont = new SmartFont(SmartFontSize.MEDIUM, SmartFontFamily.REGULAR);
            lbTitle.Text = MeldanixLocalization.GetString("AbstractTestRunningPage.testing");
            titleTable.Controls.Add(lbTitle, 0, 0);

            slPercent.Anchor = AnchorStyles.Left;
            slPercent.Antialiased = true;
            slPercent.AutoSize = true;
            slPercent.BackColor = System.Drawing.Color.Transparent;
            slPercent.Name = "slPercent";
            slPercent.Padding = new Padding(0, 1, 0, 0); //left, top
            slPercent.SmartFont = new SmartFont(SmartFontSize.MEDIUM, SmartFontFamily.REGULAR);
            // Starts at "0%" to match the bar's initial Value of 0 until the first percent update.
            slPercent.Text = "0%";
            titleTable.Controls.Add(slPercent, 1, 0);

            pbProgress.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            pbProgress.Margin = new Padding(3, 3, 3, 8);//left, top, right, bottom           
            pbProgress.Minimum = 0;
            // The 0 to 100 range matches the integer percentage written in
            // ThreadSafeUpdatePercentage.
            pbProgress.Maximum = 100;
            pbProgress.Name = "pbProgress";
            pbProgress.Size = new System.Drawing.Size(300, 15);
            pbProgress.Value = 0;
            titleTable.Controls.Add(pbProgress, 2, 0);

            lbProgress.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lbProgress.Height = 40;
            titleTable.Controls.Add(lbProgress, 0, 1);
            // Spanning every column gives the test name and progress text the full header width.
            titleTable.SetColumnSpan(lbProgress, titleTable.ColumnCount);
            lbProgress.Name = "lbProgress";
            // Placeholder text that ThreadSafeUpdateLabels replaces when it first makes the label
            // visible.
            lbProgress.Text = "progressLabel";
            lbProgress.Visible = false;
            lbProgress.Padding = new Padding(27, 1, 0, 0);//left, top       

            // The header receives titleTable and the body receives BodyTable; LeftBar width 0
            // removes the side bar.
            MultiColorCompositePanel bodyPanel = new MultiColorCompositePanel();
            bodyPanel.Dock = DockStyle.Fill;

            bodyPanel.Header.BrushType = CurvedContainerPanel.BRUSH_TYPE.LINEAR_GRADIENT;
            bodyPanel.Header.BackgroundColor = AppSetting.THEME_COLOR_BACKGROUND.ColorValue;
            bodyPanel.Header.BackColor = AppSetting.THEME_COLOR_BACKGROUND.ColorValue;
            bodyPanel.LeftBar.Width = 0;
            bodyPanel.Name = "bodyPanel";
            bodyPanel.Padding = new Padding(3, 3, 13, 3);
            bodyPanel.Header.Controls.Add(titleTable);
            bodyPanel.Body.Controls.Add(BodyTable());

            return bodyPanel;
        }

        /// <summary>
        /// Single-column table whose rows are appended in order: optional description, the
        /// scrollable test list, then the button row.
        /// </summary>
        private DoubleBufferedTableLayoutPanel BodyTable() {
            DoubleBufferedTableLayoutPanel BodyTable = new DoubleBufferedTableLayoutPanel();
            BodyTable.AutoScroll = false;
            BodyTable.ColumnCount = 1;
            BodyTable.ColumnStyles.Add(new ColumnStyle());
            BodyTable.Dock = DockStyle.Fill;
            BodyTable.Name = "BodyTable";
            BodyTable.Padding = new Padding(13, 3, 3, 3);
            // Starts at zero because every helper appends its control at RowCount++ and adds a
            // matching row style, so rows stack in call order.
            BodyTable.RowCount = 0;

            // The script description row is shown only in the care center page style.
            if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.CARE_CENTER_DESIGN) {
                SmartLabel lbDescription = new SmartLabel();
                lbDescription.Dock = DockStyle.Fill;
                lbDescription.Text = script.description();
                lbDescription.AutoSize = true;

                BodyTable.RowStyles.Add(new RowStyle(SizeType.AutoSize));
                BodyTable.Controls.Add(lbDescription, 0, BodyTable.RowCount++);
            }

            AddTestRows(BodyTable);

            AddWizardButtons(BodyTable);
            return BodyTable;
        }

        /// <summary>
        /// Adds a device header whenever a spec's device guid differs from the previous spec's, so
        /// grouping is by consecutive runs: specs on devices A, A, B, A produce headers A, B, A.
        /// Row names are collected per group and passed to FixTestNamesWhenDuplicates when the
        /// group ends.
        /// </summary>
        private void AddTestRows(DoubleBufferedTableLayoutPanel tlp) {
            scrollingPanel = new DoubleBufferedPanel();
            scrollingPanel.AutoScroll = true;
            scrollingPanel.Dock = DockStyle.Fill;
            scrollingPanel.Name = "scrollingPanel";
            scrollingPanel.Size = new System.Drawing.Size(500, 20);

            testRows.AutoSize = true;
            testRows.ColumnCount = 1;
            testRows.ColumnStyles.Add(new ColumnStyle());
            testRows.Dock = DockStyle.Top;
            testRows.Name = "testRows";
            testRows.RowCount = 0;
            testRows.Size = scrollingPanel.Size;
            // Layout is suspended while rows are added and resumed after the loop, so the table is
            // laid out once.
            testRows.SuspendLayout();
            testRows.ClientSizeChanged += new EventHandler(testRows_ClientSizeChanged);

            // One dialog per page, shared by every non-parallel row.
            testRunSummaryDialog = new TestRunSummaryDialog(script);

            Device current = null;
            testRows.RowCount = 0;
            testRows.RowStyles.Clear();
            List<ITestNameHolder> testRunNames = new List<ITestNameHolder>();

            for (uint index = 0; index < script.testRunSpecCount(); index++) {
                TestRunSpec testRunSpec = script.testRunSpecAtIndex(index);

                // A null current forces a header before the first spec.
                if (current == null || current.guid() != testRunSpec.device().guid()) {
                    current = testRunSpec.device();
                    DeviceHeaderControl dhc = new DeviceHeaderControl(current);
                    dhc.TitleStyle = true;
                    testRows.Controls.Add(dhc, 0, testRows.RowCount++);
                    testRows.RowStyles.Add(new RowStyle());
                    // Closes the previous device group's names; on the first header the list is
                    // still empty.
                    TestUtility.FixTestNamesWhenDuplicates(testRunNames);
                    testRunNames.Clear();
                }

                TestRunRow testRunRow = new TestRunRow(testRunSpec, script.passes(), backgroundImage);
                // Parallel rows get no scrolling parent or summary dialog, only the
                // HasParallelTests flag.
                if (!script.ScriptHasParallelTests()) {
                    testRunRow.ScrollingParent = scrollingPanel;
                    testRunRow.TestRunSummaryDialog = testRunSummaryDialog;
                } else {
                    testRunRow.HasParallelTests = true;
                }
                testRunRow.Dock = DockStyle.Fill;

                testRows.Controls.Add(testRunRow, 0, testRows.RowCount++);
                testRows.RowStyles.Add(new RowStyle());
                testRunNames.Add((ITestNameHolder)testRunRow);
            }
            // Handles the last group, which no later header closes.
            TestUtility.FixTestNamesWhenDuplicates(testRunNames);

            testRows.ResumeLayout();
            // testRows is docked to the top with its height pinned to its preferred height, so the
            // AutoScroll panel scrolls once the rows are taller than the visible area.
            testRows.Height = testRows.PreferredSize.Height;
            scrollingPanel.Controls.Add(testRows);

            tlp.Controls.Add(scrollingPanel, 0, tlp.RowCount++);
            // The 100% row lets the test list take all space left between the description and the
            // buttons.
            tlp.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
        }

        /// <summary>
        /// Runs on every client size change, re-laying out the rows and re-pinning the height so
        /// the scrolling panel sees the real content height.
        /// </summary>
        private void testRows_ClientSizeChanged(object sender, EventArgs e) {
            testRows.PerformLayout();
            testRows.Height = testRows.PreferredSize.Height;
        }

        /// <summary>
        /// Five columns: the first takes 100% and pushes the rest right; the pass label and combo
        /// occupy columns 1 and 2 only outside the care center style, then Test and Cancel.
        /// </summary>
        private void AddWizardButtons(DoubleBufferedTableLayoutPanel tlp) {
            DoubleBufferedTableLayoutPanel wizardTable = new DoubleBufferedTableLayoutPanel();
            wizardTable.AutoSize = true;
            wizardTable.ColumnCount = 5;
            wizardTable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            wizardTable.ColumnStyles.Add(new ColumnStyle());
            wizardTable.ColumnStyles.Add(new ColumnStyle());
            wizardTable.ColumnStyles.Add(new ColumnStyle());
            wizardTable.ColumnStyles.Add(new ColumnStyle());
            wizardTable.Dock = DockStyle.Fill;
            wizardTable.Name = "wizardTable";
            wizardTable.RowCount = 1;
            wizardTable.RowStyles.Add(new RowStyle());
            wizardTable.Size = new System.Drawing.Size(250, 20);


            SmartLabel multiPassLabel = new SmartLabel();
            multiPassLabel.Anchor = AnchorStyles.Right;
            multiPassLabel.AutoSize = true;
            multiPassLabel.Name = "multiPassLabel";
            multiPassLabel.Text = MeldanixLocalization.GetString("AbstractTestConfirmationPage.testruns");
            if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() != PageStyle.CARE_CENTER_DESIGN) {
                wizardTable.Controls.Add(multiPassLabel, 1, 0);
            }

            ComboBox multiPassCombo = new ComboBox();
            multiPassCombo.Anchor = AnchorStyles.Left;
            multiPassCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            multiPassCombo.Enabled = false;
            // Display only: a disabled combo holding a single item, the script's pass count,
            // preselected at index 0.
            multiPassCombo.Items.Add(script.passes());
            multiPassCombo.Name = "multiPassCombo";
            multiPassCombo.SelectedIndex = 0;
            multiPassCombo.Width = 45;
            if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() != PageStyle.CARE_CENTER_DESIGN) {
                wizardTable.Controls.Add(multiPassCombo, 2, 0);
            }

            //hide the pass count controls when the script contains interactive tests
            multiPassLabel.Visible = multiPassCombo.Visible =
                !(script.ScriptContainsInteractiveTests());

            SmartButton testButton = new SmartButton();
            testButton.Anchor = AnchorStyles.Left;
            testButton.AutoSize = true;
            // Shown but disabled and given no handler; Cancel is the only button wired up.
            testButton.Enabled = false;
            testButton.Padding = new Padding(10, 0, 10, 0);
            testButton.Name = "testButton";
            testButton.Text = MeldanixLocalization.GetString("AbstractTestConfirmationPage.test");

            wizardTable.Controls.Add(testButton, 3, 0);

            SmartButton cancelButton = new SmartButton();
            cancelButton.Anchor = AnchorStyles.Left;
            cancelButton.AutoSize = true;
            cancelButton.Name = "cancelButton";
            cancelButton.Padding = new Padding(10, 0, 10, 0);
            cancelButton.Text = MeldanixLocalization.GetString("AbstractTestConfirmationPage.cancel");

            wizardTable.Controls.Add(cancelButton, 4, 0);

            // Clicking Cancel runs cancelButton_Click, which issues the abort action.
            cancelButton.Click += new EventHandler(cancelButton_Click);

            tlp.Controls.Add(wizardTable, 0, tlp.RowCount++);
            tlp.RowStyles.Add(new RowStyle());
        }

        /// <summary>
        /// Disables the clicked button before executing the abort, so repeated clicks cannot queue
        /// more than one AbortScriptAction.
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e) {
            Button b = (Button)sender;
            b.Enabled = false;

            MainController.Instance.ActionManager.Execute(new AbortScriptAction(script));
        }

        /// <summary>
        /// Script completion callback; it may arrive off the UI thread, so it goes through the
        /// ThreadSafe variant.
        /// </summary>
        public void OnScriptFinishedRunning() {
            ThreadSafeShowScriptResultPage(null);
        }

        /// <summary>
        /// Only STARTED and RUNNING events update the label; the args are wrapped in an array to
        /// fit the object[] parameter of the ThreadSafe method.
        /// </summary>
        private void HandleTestStartEvent(object source, TestStateArgsInterface args) {
            if (args.Type == TestRunEventType.STARTED ||
                args.Type == TestRunEventType.RUNNING) {
                ThreadSafeUpdateLabels(new object[] { args });
            }
        }
        #endregion

        #region Thread Safe

        /// <summary>
        /// Off the UI thread, Invoke blocks the caller until this method reruns on the UI thread;
        /// the array is wrapped once more so Invoke passes it as one argument instead of spreading
        /// its elements.
        /// </summary>
        private void ThreadSafeUpdateLabels(object[] args) {
            if (this.InvokeRequired) {
                this.Invoke(new AsyncInvokeDelegate(this.ThreadSafeUpdateLabels), new object[] { args });
            } else {
                MainController.Instance.AssertIsMainUIThread();

                TestStateChangeArgs arg = args[0] as TestStateChangeArgs;
                lbProgress.Visible = true;
                // The text is rebuilt from the test's localized name on each event, so "Name: " is
                // followed by the running text for STARTED and by the run's progress information
                // for RUNNING.
                lbProgress.Text = arg.TestRunInfo.test().localizedName() + ": ";

                if (arg.Type == TestRunEventType.STARTED) {
                    lbProgress.Text += MeldanixLocalization.GetString("TestRunningPage.testRunning");
                } else {
                    lbProgress.Text += arg.TestRunInfo.progressInformation();
                }
            }
        }

        /// <summary>
        /// Always called with null; the value comes from script.percentComplete(), and Invoke makes
        /// the observer's thread wait for the update.
        /// </summary>
        private void ThreadSafeUpdatePercentage(object[] args) {
            if (this.InvokeRequired) {
                this.Invoke(new AsyncInvokeDelegate(this.ThreadSafeUpdatePercentage), new object[] { args });
            } else {
                MainController.Instance.AssertIsMainUIThread();

                slPercent.Text = string.Format("{0}%", script.percentComplete());
                // The integer cast fits the bar's 0 to 100 range, while the label is formatted
                // from the same reading without the cast.
                pbProgress.Value = (int)script.percentComplete();

                // When minimized, the title shows the percentage followed by the localized
                // complete text; otherwise it is reset to the normal title on every update, so the
                // plain title returns soon after the window is restored.
                if (progressInTitle) {
                    Form f = TopLevelControl as Form;
                    if (f != null) {
                        if (f.WindowState == FormWindowState.Minimized) {
                            f.Text = string.Format("{0}% " + MeldanixLocalization.GetString("AbstractTestRunningPage.complete"),
                                script.percentComplete());

                        } else {
                            f.Text = MeldanixLocalization.GetString("title");
                            if (AppSetting.SHOW_VERSION_IN_TITLE.BoolValue) {
                                f.Text += "  " + VersionUtility.GetMajorMinorBuildIDRevisionNumberOnly();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Uses BeginInvoke rather than Invoke, so the finishing callback is not blocked while the
        /// page switches.
        /// </summary>
        private void ThreadSafeShowScriptResultPage(object[] args) {
            if (this.InvokeRequired) {
                this.BeginInvoke(new AsyncInvokeDelegate(this.ThreadSafeShowScriptResultPage), new object[] { args });
            } else {
                MainController.Instance.AssertIsMainUIThread();

                // Puts back the normal title, optionally followed by the version, in case the last
                // update left a percentage there while minimized.
                if (progressInTitle) {
                    Form f = TopLevelControl as Form;
                    if (f != null) {
                        f.Text = MeldanixLocalization.GetString("title");
                        if (AppSetting.SHOW_VERSION_IN_TITLE.BoolValue) {
                            f.Text += "  " + VersionUtility.GetMajorMinorBuildIDRevisionNumberOnly();
                        }
                    }
                }

                // The dialog is disposed before navigating away, since this page is replaced by
                // the results page.
                testRunSummaryDialog.Dispose();

                // Navigation goes through the action manager with the same container, so the
                // results page shows this script's outcome.
                MainController.Instance.ActionManager.Execute(new ShowScriptResultsPage(uiScriptContainer));
            }
        }
        #endregion

        #region Dispose

        /// <summary>
        /// Disposes the designer container when disposing is true, then lets the base class release
        /// the control and its children.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.SuspendLayout();
            //
            // CareCenterScriptRunningPage
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "CareCenterScriptRunningPage";
            this.Size = new System.Drawing.Size(647, 597);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
