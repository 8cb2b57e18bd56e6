/*
 * Builds the page shown while a script runs: one row per test run, grouped under device headers,
 * plus an overall percentage, labels for the current device, test and progress, and a cancel
 * button. The constructor builds the rows from the script's test run specs and registers two
 * observer wrappers on the script. Script-state events drive the percentage, and test-state events
 * drive the labels, except for scripts with parallel tests. Handlers may be called on any thread
 * and marshal to the UI thread before touching controls. A finish notification disposes the
 * summary dialog, may eject optical media and runs the action that shows the results page.
 */
using ExternalInterfaces = meldanix.helpers.externalinterfaces;
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using asapi;
using meldanix.controllers;
using meldanix.controllers.actions.testing;
using meldanix.helpers.externalinterfaces;
using meldanix.helpers.Utilities;
using meldanix.models.properties;
using meldanix.models.script;
using meldanix.models.test;
using meldanix.models.engine;
using meldanix.models.scriptlet.external;
using meldanix.views;
using meldanix.views.custom.controls;
using meldanix.views.pages.testing.scriptrunning;
using meldanix.views.custom.utilities;
using asapi.helpers;

namespace formsview.views.pages.testing.scriptrunning
{
    #region ScriptRunningPage
    /// <summary>
    /// Implements IRunScriptActionObserver so that the end of a run reaches this page through
    /// OnScriptFinishedRunning.
    /// </summary>
    internal class ScriptRunningPage : UserControl, IRunScriptActionObserver
    {
        static private MeldanixLog LOG = MeldanixLog.GetLogger(typeof(ScriptRunningPage));
        private UIScriptContainer uiScriptContainer = null;
        private Script script = null;

        /// <summary>
        /// Both wrappers are registered with the script in the constructor, and their events are
        /// what drive every live update on this page.
        /// </summary>
        private ScriptObserverWrapper scriptObserverWrapper = null;

        private TestRunObserverWrapper tRunObserverWrapper = null;

        /// <summary>
        /// These six labels stay null when the script has parallel tests, because AddProgressTable
        /// returns before creating them; the handler that writes them is subscribed in that same
        /// method, after the check.
        /// </summary>
        private SmartLabel devNameKey = null;
        private SmartLabel devNameValue = null;

        private SmartLabel testNameKey = null;
        private SmartLabel testNameValue = null;

        private SmartLabel progressKey = null;
        private SmartLabel progressValue = null;

        /// <summary>
        /// One dialog is shared by all rows of a non-parallel script; it is disposed when the
        /// results page is shown and, if still set, in Dispose.
        /// </summary>
        private TestRunSummaryDialog testRunSummaryDialog = null;

        private UtilOneTimeFocus uOneTimeFocus = new UtilOneTimeFocus();

        public ScriptRunningPage(UIScriptContainer uiScriptContainer)
        {
            InitializeComponent();
            this.overallTitle.SmartFont = new SmartFont(SmartFontSize.Big, SmartFontStyle.Bold);
            this.overallProgress.SmartFont = new SmartFont(SmartFontStyle.Bold);
            this.uiScriptContainer = uiScriptContainer;
            this.script = uiScriptContainer.Script;

            // the displayed strings
            this.overallTitle.Text = MeldanixLocalization.GetString("TestRunningPage.overallProgress");
            this.overallDescription.Text = MeldanixLocalization.GetString("TestRunningPage.stopDescription");

            this.cancelButton.Text = MeldanixLocalization.GetString("TestRunningPage.cancelButton");

            this.overallProgress.SmartColor = AppSetting.COLOR_TESTROW_PROGRESS_FORECOLOR.ColorValue;
            if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.Formsview) {
                // in case of formsview we want the button a little more separated from the overall title and overall desc
                this.cancelButton.Height += 10;
            }

            // Created before the rows so each row can be handed the same instance.
            this.testRunSummaryDialog = new TestRunSummaryDialog(this.script);

            // add the rows for the testruns
            Device lastDevice = null;
            // The designer leaves one row and one RowStyle; clearing both makes the first header
            // land at row 0 and keeps styles in step with rows.
            this.ScriptResultsPanel.RowCount = 0;
            this.ScriptResultsPanel.RowStyles.Clear();
            // Collects the rows under the current device header so their names can be made
            // distinct per group.
            List<ITestNameHolder> lastTestHolders = new List<ITestNameHolder>();
            bool isOdd = false;
            for (uint i = 0; i < (uint)this.script.testRunSpecCount(); i++)
            {
                TestRunSpec testRunSpec = this.script.testRunSpecAtIndex(i);

                // workaround for OCX mode
                if (testRunSpec.test().type().Equals(Test.TestType.TEST_TYPE_INTERACTIVE))
                    uiScriptContainer.Backpack.AddTestRunSpec(testRunSpec);

                // if this is a new device, add a device header row
                if ((lastDevice == null) || (lastDevice.guid() != testRunSpec.device().guid()))
                {
                    lastDevice = testRunSpec.device();
                    DeviceHeaderControl deviceHeaderControl = new DeviceHeaderControl(lastDevice);
                    deviceHeaderControl.Dock = DockStyle.Fill;
                    // The post-increment places the control at the current count and then grows
                    // the table; after a header at row 0, RowCount is 1 and the next row goes to
                    // row 1.
                    this.ScriptResultsPanel.Controls.Add(deviceHeaderControl, 0, this.ScriptResultsPanel.RowCount++);
                    // add second style for the layout
                    this.ScriptResultsPanel.RowStyles.Add(new RowStyle());

                    // make sure the last rows won't have the same test name (this is needed in case of test grouping)
                    TestUtility.FixTestNamesWhenDuplicates(lastTestHolders);
                    lastTestHolders.Clear();
                    // reset odd/even row row count
                    isOdd = false;
                }
                // isOdd was reset at each header, so the first row under every device starts as
                // even and rows alternate from there.
                TestRunRow row = new TestRunRow(testRunSpec, script.passes(), isOdd);
                // Evaluated on the same script every iteration, so all rows take the same branch;
                // parallel rows get no scrolling parent or summary dialog.
                if (ScriptUtility.ScriptHasParallelTests(script) == true)
                {
                    // parallel tests are considered to be interactive, so no detail/expand functionality
                    row.HasParallelTests = true;
                }
                else
                {
                    row.ScrollingParent = this.ScrollingScriptResultsPanel;
                    row.TestRunSummaryDialog = this.testRunSummaryDialog;
                }
                row.Dock = DockStyle.Fill;
                this.ScriptResultsPanel.Controls.Add(row, 0, this.ScriptResultsPanel.RowCount++);
                // add second style for the layout
                this.ScriptResultsPanel.RowStyles.Add(new RowStyle());

                lastTestHolders.Add(row);

                // alter the odd flag for even/odd rows
                isOdd = !isOdd;
            }
            // make sure the last rows won't have the same test name (this is needed in case of test grouping)
            TestUtility.FixTestNamesWhenDuplicates(lastTestHolders);

            // Set after all rows are added so the outer panel scrolls over the full height of the
            // results table.
            this.ScrollingScriptResultsPanel.AutoScrollMinSize = this.ScriptResultsPanel.Size;

            // add script and test run events to event listeners
            this.scriptObserverWrapper = new ScriptObserverWrapper();
            this.script.registerScriptObserver(this.scriptObserverWrapper);

            this.tRunObserverWrapper = new TestRunObserverWrapper();
            this.script.registerTestRunObserver(this.tRunObserverWrapper);

            // Script-state events are subscribed here for every script; test-state events are
            // subscribed only in AddProgressTable.
            this.scriptObserverWrapper.OnScriptStateChange += new ScriptObserverEventHandlerDelegate(this.HandleScriptFinishedEvent);

            // Called last because it subscribes to tRunObserverWrapper, which must already exist.
            this.AddProgressTable();
        }

        /// <summary>
        /// Adds the device, test and progress label pairs to deviceProgpanel and wires test-state
        /// events to them, unless the script has parallel tests.
        /// </summary>
        private void AddProgressTable()
        {
            // in case of parallel test we do not show this info
            if (ScriptUtility.ScriptHasParallelTests(this.script) == true)
                return;

            // setup the event
            this.tRunObserverWrapper.OnTestStateChanged += new TestRunObserverEventHandlerDelegate(this.HandleTestStartEvent);

            // device
            this.devNameKey = new SmartLabel();
            this.devNameKey.Text = MeldanixLocalization.GetString("LogFileWindow.device");
            this.devNameKey.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.devNameKey.AutoSize = true;
            this.devNameKey.SmartFont = new SmartFont(SmartFontStyle.Bold);
            this.devNameValue = new SmartLabel();
            this.devNameValue.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.devNameValue.AutoSize = true;
            this.devNameValue.SmartFont = new SmartFont(SmartFontStyle.Bold);
            // deviceProgpanel starts with RowCount 1 from the designer, so this pair goes in row
            // 0; each later pair first grows RowCount, putting test in row 1 and progress in row
            // 2.
            this.deviceProgpanel.Controls.Add(this.devNameKey, 0, this.deviceProgpanel.RowCount - 1);
            this.deviceProgpanel.Controls.Add(this.devNameValue, 1, this.deviceProgpanel.RowCount - 1);

            // test
            this.testNameKey = new SmartLabel();
            this.testNameKey.Text = MeldanixLocalization.GetString("LogFileWindow.testName");
            this.testNameKey.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.testNameKey.AutoSize = true;
            this.testNameKey.SmartFont = new SmartFont(SmartFontStyle.Bold);
            this.testNameValue = new SmartLabel();
            this.testNameValue.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.testNameValue.AutoSize = true;
            this.testNameValue.SmartFont = new SmartFont(SmartFontStyle.Bold);
            this.deviceProgpanel.RowCount += 1;
            this.deviceProgpanel.Controls.Add(this.testNameKey, 0, this.deviceProgpanel.RowCount - 1);
            this.deviceProgpanel.Controls.Add(this.testNameValue, 1, this.deviceProgpanel.RowCount - 1);

            // progress
            this.progressKey = new SmartLabel();
            this.progressKey.Text = MeldanixLocalization.GetString("TestRunningPage.progressMessage");
            this.progressKey.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.progressKey.AutoSize = true;
            this.progressKey.SmartFont = new SmartFont(SmartFontStyle.Bold);
            this.progressValue = new SmartLabel();
            // only preinit the 'initializing test' if we are not in a contrast/interactive test scenario
            if (ScriptUtility.ScriptContainsInteractiveTests(this.script) == false)
                this.progressValue.Text = MeldanixLocalization.GetString("TestRunningPage.initializingTest");
            this.progressValue.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            // A fixed height, with PostResizeParentLayout set, for progress texts that may span
            // lines.
            this.progressValue.Height = 40;
            this.progressValue.PostResizeParentLayout = true;
            this.progressValue.SmartFont = new SmartFont(SmartFontStyle.Bold);
            this.deviceProgpanel.RowCount += 1;
            this.deviceProgpanel.Controls.Add(this.progressKey, 0, this.deviceProgpanel.RowCount - 1);
            this.deviceProgpanel.Controls.Add(this.progressValue, 1, this.deviceProgpanel.RowCount - 1);
        }

        #region event handler
        /// <summary>
        /// Finishing and aborted events only log a debug line, skipped when exit is initiated,
        /// while updated events refresh the percentage; any failure is logged as fatal and rethrown
        /// as an ApplicationException built from the method name and the message.
        /// </summary>
        private void HandleScriptFinishedEvent(object source, ScriptStateChangeEventInterface args)
        {
            try
            {
                if (args.Type == ScriptEventType.SCRIPT_FINISHING ||
                    args.Type == ScriptEventType.SCRIPT_ABORTED
                )
                {
                    // do not navigate, because the abort script action will navigate.
                    if (!MainController.Instance.ExitInitiated)
                    {
                        LOG.Debug("navigating to results page from ScriptRuningPage");
                    }
                }
                else if (args.Type == ScriptEventType.SCRIPT_UPDATED)
                {
                    // No arguments are needed because the percentage is read from the script
                    // itself.
                    this.ThreadSafeUpdatePercentage(null);
                }
            }
            catch (Exception e)
            {
                String message = "ScriptRunningPage::HandleScriptFinishedEvent" + e.Message;
                LOG.Fatal(message);
                throw new ApplicationException(message);
            }
        }

        /// <summary>
        /// Only STARTED and CHANGED_PHASE events update the labels; other test run event types are
        /// ignored.
        /// </summary>
        private void HandleTestStartEvent(object source, TestStateArgsInterface args)
        {
            if (args.Type == TestRunEventType.STARTED ||
                args.Type == TestRunEventType.CHANGED_PHASE
                )
            {
                // The event arguments are wrapped in an array to fit the AsyncInvokeDelegate shape
                // used for marshalling.
                this.ThreadSafeUpdateLabels(new object[] { args });
            }
        }
        #endregion

        #region functionality - thread safe methods
        private void ThreadSafeUpdateLabels(object[] args)
        {
            if (this.InvokeRequired)
            {
                // Invoke blocks the calling thread until the UI thread has run the method; the
                // array is wrapped again so the re-entered call receives it as its single
                // parameter and takes the else branch.
                this.Invoke(new AsyncInvokeDelegate(this.ThreadSafeUpdateLabels), new object[] { args });
            }
            else
            {
                MainController.Instance.AssertIsMainUIThread();
                // The first element is the event argument placed there by HandleTestStartEvent.
                TestStateChangeArgs eventArgs = args[0] as TestStateChangeArgs;
                this.devNameValue.Text = eventArgs.TestRunInfo.device().name();
                this.testNameValue.Text = eventArgs.TestRunInfo.test().localizedName();
                // if the test just started display 'test running'
                if (eventArgs.Type == TestRunEventType.STARTED)
                    this.progressValue.Text = MeldanixLocalization.GetString("TestRunningPage.testRunning");
                else
                    this.progressValue.Text = eventArgs.TestRunInfo.progressInformation();

                // Moves focus to the cancel button through uOneTimeFocus.
                this.uOneTimeFocus.SetFocusOnce(this.cancelButton);
            }
        }

        private void ThreadSafeUpdatePercentage(object[] args)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new AsyncInvokeDelegate(this.ThreadSafeUpdatePercentage), new object[] { args });
            }
            else
            {
                MainController.Instance.AssertIsMainUIThread();
                // For example, percentComplete of 42 gives "42%".
                this.overallProgress.Text = String.Format("{0}%", this.script.percentComplete());
            }
        }

        private void ThreadSafeShowScriptResultPage(object[] args)
        {
            if (this.InvokeRequired)
            {
                // Unlike the other two methods this uses BeginInvoke, so the caller returns
                // without waiting for the navigation to run.
                this.BeginInvoke(new AsyncInvokeDelegate(this.ThreadSafeShowScriptResultPage), new object[] { args });
            }
            else
            {
                MainController.Instance.AssertIsMainUIThread();
                // The shared dialog is disposed before the page navigates away.
                testRunSummaryDialog.Dispose();

                // Eject logic for CD/DVD drive. Needed for UK's OCX mode.
                if (AppSetting.OPTICAL_EJECT_AFTER_SCRIPT_FINISHES.BoolValue == true)
                    ScriptUtility.EjectCDIfOpticalTested(uiScriptContainer.Script);

                // Navigation goes through the action manager with the same container the page was
                // built from.
                MainController.Instance.ActionManager.Execute(new formsview.controllers.actions.pagenav.ShowScriptResultsPage(uiScriptContainer));
            }
        }
        #endregion

        private void cancelButton_Click(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            // Disabling the clicked button keeps it from issuing further aborts from this page.
            button.Enabled = false;

            MainController.Instance.ActionManager.Execute(new AbortScriptAction(this.script));
        }

        #region IRunScriptActionObserver
        /// <summary>
        /// Called when the script run ends; navigation is posted to the UI thread rather than run
        /// on the caller's thread.
        /// </summary>
        public void OnScriptFinishedRunning()
            {
                ThreadSafeShowScriptResultPage(null);
            }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            
            // Nulling the field after disposal lets a later Dispose call skip it.
            if (testRunSummaryDialog != null) {
                testRunSummaryDialog.Dispose();
                testRunSummaryDialog = null;
            }
            
            base.Dispose(disposing);
        }

        #region Component Designer

        /// <summary>
        /// The designer passes this container to the table panels it creates, and Dispose disposes
        /// it.
        /// </summary>
        private IContainer components;
        private DoubleBufferedTableLayoutPanel ScriptResultsPanel;
        private SmartButton cancelButton;
        private DoubleBufferedTableLayoutPanel overallTable;
        private SmartLabel overallTitle;
        private SmartLabel overallDescription;
        private SeparatorLine separatorLine1;
        private DoubleBufferedTableLayoutPanel cancelPanel;
        private SmartLabel overallProgress;
        private DoubleBufferedTableLayoutPanel deviceProgpanel;
        private DoubleBufferedPanel ScrollingScriptResultsPanel;

        #region Initialize Component
        /// <summary>
        /// Lays out overallTable in seven rows: title, description, separator, cancel panel holding
        /// percentage and button, device progress panel, an unused row, then the scrolling results;
        /// layout is suspended while controls are configured and resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.ScriptResultsPanel = new DoubleBufferedTableLayoutPanel(this.components);
            this.cancelButton = new SmartButton();
            this.overallTable = new DoubleBufferedTableLayoutPanel(this.components);
            this.overallTitle = new SmartLabel();
            this.overallDescription = new SmartLabel();
            this.separatorLine1 = new SeparatorLine();
            this.cancelPanel = new DoubleBufferedTableLayoutPanel(this.components);
            this.overallProgress = new SmartLabel();
            this.deviceProgpanel = new DoubleBufferedTableLayoutPanel(this.components);
            this.ScrollingScriptResultsPanel = new DoubleBufferedPanel();
            this.overallTable.SuspendLayout();
            this.cancelPanel.SuspendLayout();
            this.ScrollingScriptResultsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ScriptResultsPanel
            // 
            this.ScriptResultsPanel.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.ScriptResultsPanel.AutoSize = true;
            this.ScriptResultsPanel.BackColor = System.Drawing.Color.Transparent;
            this.ScriptResultsPanel.ColumnCount = 1;
            this.ScriptResultsPanel.ColumnStyles.Add(new ColumnStyle());
            this.ScriptResultsPanel.Location = new System.Drawing.Point(3, 3);
            this.ScriptResultsPanel.Name = "ScriptResultsPanel";
            this.ScriptResultsPanel.RowCount = 1;
            this.ScriptResultsPanel.RowStyles.Add(new RowStyle());
            this.ScriptResultsPanel.Size = new System.Drawing.Size(488, 20);
            this.ScriptResultsPanel.TabIndex = 2;
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = AnchorStyles.Left;
            this.cancelButton.ApplyDialogStyle = true;
            this.cancelButton.AutoSize = true;
            this.cancelButton.Location = new System.Drawing.Point(68, 3);
            this.cancelButton.Margin = new Padding(15, 3, 3, 3);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(58, 23);
            this.cancelButton.TabIndex = 4;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.ToolTipText = "";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += this.cancelButton_Click;
            // 
            // overallTable
            // 
            this.overallTable.AutoSize = true;
            this.overallTable.ColumnCount = 1;
            this.overallTable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.overallTable.Controls.Add(this.overallTitle, 0, 0);
            this.overallTable.Controls.Add(this.overallDescription, 0, 1);
            this.overallTable.Controls.Add(this.separatorLine1, 0, 2);
            this.overallTable.Controls.Add(this.cancelPanel, 0, 3);
            this.overallTable.Controls.Add(this.deviceProgpanel, 0, 4);
            this.overallTable.Controls.Add(this.ScrollingScriptResultsPanel, 0, 6);
            this.overallTable.Dock = DockStyle.Fill;
            this.overallTable.Location = new System.Drawing.Point(0, 0);
            this.overallTable.Name = "overallTable";
            this.overallTable.RowCount = 7;
            this.overallTable.RowStyles.Add(new RowStyle());
            this.overallTable.RowStyles.Add(new RowStyle());
            this.overallTable.RowStyles.Add(new RowStyle());
            this.overallTable.RowStyles.Add(new RowStyle());
            this.overallTable.RowStyles.Add(new RowStyle());
            this.overallTable.RowStyles.Add(new RowStyle());
            this.overallTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.overallTable.Size = new System.Drawing.Size(500, 400);
            this.overallTable.TabIndex = 0;
            // 
            // overallTitle
            // 
            this.overallTitle.Anchor = AnchorStyles.Left;
            this.overallTitle.ApplyDialogStyle = true;
            this.overallTitle.AutoSize = true;
            this.overallTitle.Location = new System.Drawing.Point(15, 0);
            this.overallTitle.Margin = new Padding(15, 0, 3, 0);
            this.overallTitle.Name = "overallTitle";
            this.overallTitle.Size = new System.Drawing.Size(112, 24);
            this.overallTitle.TabIndex = 0;
            this.overallTitle.Text = "overallTitle";
            this.overallTitle.ToolTipText = "";
            // 
            // overallDescription
            // 
            this.overallDescription.Anchor = AnchorStyles.Left;
            this.overallDescription.ApplyDialogStyle = true;
            this.overallDescription.AutoSize = true;
            this.overallDescription.Location = new System.Drawing.Point(15, 24);
            this.overallDescription.Margin = new Padding(15, 0, 3, 0);
            this.overallDescription.Name = "overallDescription";
            this.overallDescription.Size = new System.Drawing.Size(121, 17);
            this.overallDescription.TabIndex = 1;
            this.overallDescription.Text = "overallDescription";
            this.overallDescription.ToolTipText = "";
            // 
            // separatorLine1
            // 
            this.separatorLine1.AutoSize = true;
            this.separatorLine1.BackColor = System.Drawing.Color.Transparent;
            this.separatorLine1.Dock = DockStyle.Fill;
            this.separatorLine1.ForeColor = System.Drawing.Color.Transparent;
            this.separatorLine1.Location = new System.Drawing.Point(0, 41);
            this.separatorLine1.Margin = new Padding(0);
            this.separatorLine1.MinimumSize = new System.Drawing.Size(0, 3);
            this.separatorLine1.Name = "separatorLine1";
            this.separatorLine1.Size = new System.Drawing.Size(500, 3);
            this.separatorLine1.TabIndex = 2;
            // 
            // cancelPanel
            // 
            this.cancelPanel.AutoSize = true;
            this.cancelPanel.ColumnCount = 2;
            this.cancelPanel.ColumnStyles.Add(new ColumnStyle());
            this.cancelPanel.ColumnStyles.Add(new ColumnStyle());
            this.cancelPanel.Controls.Add(this.cancelButton, 1, 0);
            this.cancelPanel.Controls.Add(this.overallProgress, 0, 0);
            this.cancelPanel.Dock = DockStyle.Fill;
            this.cancelPanel.Location = new System.Drawing.Point(3, 47);
            this.cancelPanel.Name = "cancelPanel";
            this.cancelPanel.RowCount = 1;
            this.cancelPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.cancelPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 29F));
            this.cancelPanel.Size = new System.Drawing.Size(494, 29);
            this.cancelPanel.TabIndex = 3;
            // 
            // overallProgress
            // 
            this.overallProgress.Anchor = AnchorStyles.Left;
            this.overallProgress.ApplyDialogStyle = true;
            this.overallProgress.AutoSize = true;
            this.overallProgress.Location = new System.Drawing.Point(15, 6);
            this.overallProgress.Margin = new Padding(15, 0, 3, 0);
            this.overallProgress.Name = "overallProgress";
            this.overallProgress.Size = new System.Drawing.Size(35, 17);
            this.overallProgress.TabIndex = 5;
            this.overallProgress.Text = "0 %";
            this.overallProgress.ToolTipText = "";
            // 
            // deviceProgpanel
            // 
            this.deviceProgpanel.AutoSize = true;
            this.deviceProgpanel.ColumnCount = 2;
            this.deviceProgpanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 200F));
            this.deviceProgpanel.ColumnStyles.Add(new ColumnStyle());
            this.deviceProgpanel.Dock = DockStyle.Fill;
            this.deviceProgpanel.Location = new System.Drawing.Point(3, 82);
            this.deviceProgpanel.Name = "deviceProgpanel";
            this.deviceProgpanel.RowCount = 1;
            this.deviceProgpanel.RowStyles.Add(new RowStyle());
            this.deviceProgpanel.Size = new System.Drawing.Size(494, 1);
            this.deviceProgpanel.TabIndex = 4;
            // 
            // ScrollingScriptResultsPanel
            // 
            this.ScrollingScriptResultsPanel.AutoScroll = true;
            this.ScrollingScriptResultsPanel.Controls.Add(this.ScriptResultsPanel);
            this.ScrollingScriptResultsPanel.Dock = DockStyle.Fill;
            this.ScrollingScriptResultsPanel.Location = new System.Drawing.Point(3, 88);
            this.ScrollingScriptResultsPanel.Name = "ScrollingScriptResultsPanel";
            this.ScrollingScriptResultsPanel.Size = new System.Drawing.Size(494, 309);
            this.ScrollingScriptResultsPanel.TabIndex = 5;
            // 
            // ScriptRunningPage
            //
            this.AutoScaleMode = AutoScaleMode.None;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.overallTable);
            this.Name = "ScriptRunningPage";
            this.Size = new System.Drawing.Size(500, 400);
            this.overallTable.ResumeLayout(false);
            this.overallTable.PerformLayout();
            this.cancelPanel.ResumeLayout(false);
            this.cancelPanel.PerformLayout();
            this.ScrollingScriptResultsPanel.ResumeLayout(false);
            this.ScrollingScriptResultsPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #endregion
    }
    #endregion
}
