/*
 * Shows a table of a script's test runs while the script executes, plus an overall progress box.
 * The container constructor adds one row per test-run spec and a header row whenever the device
 * changes. It then registers observer wrappers on the script, so that script updates refresh the
 * percentage and test running or logging events refresh the device name and progress message.
 * Observer events can arrive off the UI thread, so each ThreadSafe method re-enters itself on the
 * UI thread before touching controls. The cancel button starts an abort, and
 * OnScriptFinishedRunning moves on to the results page.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using meldanix.controllers;
using meldanix.controllers.actions.testing;
using meldanix.helpers.externalinterfaces;
using meldanix.models.engine;
using meldanix.models.properties;
using meldanix.models.scriptlet.external;
using meldanix.models.test;
using meldanix.views;
using meldanix.views.pages.testing.scriptrunning;
using asapi;
using meldanix.views.custom.controls;
using meldanix.views.custom.utilities;
using meldanix.models.script;
using PelviMex.Actions;
using formsview.controllers.actions.pagenav;


namespace formsview.views.pages.testing.scriptrunning
{
	/// <summary>
	/// Page shown while a script runs: lists the test runs grouped by device and shows the overall progress.
	/// </summary>
	class HASScriptRunningPage : UserControl, IRunScriptActionObserver
	{
		private static MeldanixLog LOG = MeldanixLog.GetLogger(typeof(HASScriptRunningPage));

		private UIScriptContainer uiScriptContainer;
		private Script script;
		private TestRunSummaryDialog testRunSummaryDialog;
		private ScriptObserverWrapper scriptObserverWrapper;
		private TestRunObserverWrapper tRunObserverWrapper;

		/// <summary>
		/// Null means not yet computed; the first read of the matching property scans every spec
		/// and caches the answer here.
		/// </summary>
		private bool? scriptHasParallelTests = null;
		private bool? scriptContainsInteractiveTests = null;

		private IContainer components;
		private DoubleBufferedTableLayoutPanel bodyPanel;
		private DoubleBufferedTableLayoutPanel headerPanel;
		private SmartButton cancelButton;
		private PictureBox cancelImage;
		private SmartLabel cancelPrompt;
		private SeparatorLine separatorLine1;
		private SeparatorLine separatorLine2;
		private DoubleBufferedPanel scrollingPanel;
		private DoubleBufferedTableLayoutPanel runningResultPanel;
		private SmartGroupBox overallProgressBox;
		private FlowLayoutPanel progressFlowPanel;
		private SmartLabel overallProgressLabel;
		private SmartLabel progressPercentLabel;
		private SmartLabel deviceLabel;
		private SmartLabel deviceNameLabel;
		private SmartLabel progressMessageLabel;
		private SmartLabel progressMessageTextLabel;

		/// <summary>
		/// Builds the designer controls, then applies fonts, the image and localized text; the
		/// container constructor relies on this running first.
		/// </summary>
		public HASScriptRunningPage()
			: base()
		{
			InitializeComponent();
			deviceNameLabel.SmartFont = new SmartFont(SmartFontStyle.Bold);
			deviceLabel.SmartFont = new SmartFont(SmartFontStyle.Bold);
			progressPercentLabel.SmartFont = new SmartFont(SmartFontStyle.Bold);
			overallProgressLabel.SmartFont = new SmartFont(SmartFontStyle.Bold);
			cancelPrompt.SmartFont = new SmartFont(SmartFontSize.Large);
			progressMessageLabel.SmartFont = new SmartFont(SmartFontStyle.Bold);
			cancelImage.Image = ImageManagerBase<Image, ImageManagerFactory>.GetImage48("quick-test");
			cancelPrompt.Text = MeldanixLocalization.GetString("TestRunningPage.stopDescription");
			cancelButton.Text = MeldanixLocalization.GetString("TestRunningPage.cancelButton");
			overallProgressBox.Text = MeldanixLocalization.GetString("TestRunningPage.overallProgress");
			overallProgressLabel.Text = MeldanixLocalization.GetString("TestRunningPage.overallProgress") + ": ";
			deviceLabel.Text = MeldanixLocalization.GetString("AbstractTestConfirmationPage.device") + ": ";
			progressMessageLabel.Text = MeldanixLocalization.GetString("TestRunningPage.progressMessage");
			progressMessageTextLabel.Text = MeldanixLocalization.GetString("TestRunningPage.initializingTest");
		}

		public HASScriptRunningPage(UIScriptContainer uiScriptContainer)
			: this()
		{
			List<ITestNameHolder> testNameHolders = new List<ITestNameHolder>();
			this.uiScriptContainer = uiScriptContainer;
			this.script = uiScriptContainer.Script;
			testRunSummaryDialog = new TestRunSummaryDialog(script);

			deviceNameLabel.Text = "";
			progressPercentLabel.Text = "0%";

			// A header is added when the device guid differs from the previous spec's, not once
			// per distinct device: specs on devices A, A, B, A produce headers A, B, A.
			Device currDevice = null;
			runningResultPanel.RowCount = 0;
			runningResultPanel.RowStyles.Clear();
			bool useAlternateBackground = false;
			for (uint i = 0; i < this.script.testRunSpecCount(); ++i)
			{
				TestRunSpec currTestRunSpec = script.testRunSpecAtIndex(i);

				// add a header each time the device changes
				if (currDevice == null || currDevice.guid() != currTestRunSpec.device().guid())
				{
					currDevice = currTestRunSpec.device();
					DeviceHeaderControl deviceHeaderControl = new DeviceHeaderControl(currDevice);
					deviceHeaderControl.Dock = DockStyle.Fill;
					runningResultPanel.Controls.Add(deviceHeaderControl, 0, runningResultPanel.RowCount++);
					runningResultPanel.RowStyles.Add(new RowStyle());
					// Each device group restarts the row striping with the normal background.
					useAlternateBackground = false;
					// Deduplicates names only within the group that just ended, then starts a
					// fresh list; at the first header the list is still empty.
					TestUtility.FixTestNamesWhenDuplicates(testNameHolders);
					testNameHolders.Clear();
				}

				TestRunRow testRunRow = new TestRunRow(currTestRunSpec, this.script.passes(), useAlternateBackground);
				// With parallel tests, rows get no scrolling parent or summary dialog and are
				// flagged instead.
				if (!ScriptHasParallelTests)
				{
					testRunRow.ScrollingParent = scrollingPanel;
					testRunRow.TestRunSummaryDialog = testRunSummaryDialog;
				}
				else
				{
					testRunRow.HasParallelTests = true;
				}
				testRunRow.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
				// Rows are given the panel's current width explicitly, with the anchors keeping
				// them stretched horizontally.
				testRunRow.Width = runningResultPanel.Width;
				runningResultPanel.Controls.Add(testRunRow, 0, runningResultPanel.RowCount++);
				runningResultPanel.RowStyles.Add(new RowStyle());
				testNameHolders.Add(testRunRow);
				useAlternateBackground = !useAlternateBackground;
			}
			// The last device group has no following header to trigger its deduplication, so it is
			// done here.
			TestUtility.FixTestNamesWhenDuplicates(testNameHolders);
			// Sizing the scroll area from the full result table lets the scrolling panel scroll
			// across every row.
			scrollingPanel.AutoScrollMinSize = runningResultPanel.Size;

			// Observers are registered only after all rows exist, so events are handled only once
			// the table is complete.
			scriptObserverWrapper = new ScriptObserverWrapper();
			script.registerScriptObserver(scriptObserverWrapper);
			tRunObserverWrapper = new TestRunObserverWrapper();
			script.registerTestRunObserver(tRunObserverWrapper);
			scriptObserverWrapper.OnScriptStateChange += new ScriptObserverEventHandlerDelegate(HandleScriptChangedEvent);
			tRunObserverWrapper.OnTestStateChanged += new TestRunObserverEventHandlerDelegate(HandleTestChangedEvent);
		}

		/// <summary>
		/// Failure or completion returns early when no exit has been started; in this class the
		/// results page is opened only from OnScriptFinishedRunning. SCRIPT_UPDATED refreshes the
		/// percentage.
		/// </summary>
		private void HandleScriptChangedEvent(object source, ScriptStateChangeEventInterface args)
		{
			if (args.Type == ScriptEventType.SCRIPT_FAILURE ||
				args.Type == ScriptEventType.SCRIPT_COMPLETE)
			{
				if (!MainController.Instance.ExitInitiated)
				{
					LOG.Debug("navigating to results page from ScriptRuningPage");
					return;
				}
			}
			if (args.Type == ScriptEventType.SCRIPT_UPDATED)
			{
				ThreadSafeUpdatePercentage(null);
			}
		}

        /// <summary>
        /// BeginInvoke queues the call without blocking the calling thread; args are wrapped in a
        /// new array so they arrive as the single parameter.
        /// </summary>
        private void ThreadSafeShowScriptResultPage(object[] args)
        {

            if (this.InvokeRequired)
            {
                BeginInvoke(new AsyncInvokeDelegate(ThreadSafeShowScriptResultPage), new object[] { args });
                return;
            }
            MainController.Instance.AssertIsMainUIThread();
			MainController.Instance.ActionManager.Execute(new ShowScriptResultsPage(uiScriptContainer));
        }

		/// <summary>
		/// Invoke blocks the observer's thread until the label is updated. A percentComplete of 42
		/// shows "42%", colored by the script's current result.
		/// </summary>
		private void ThreadSafeUpdatePercentage(object[] args)
		{
			if (this.InvokeRequired)
			{
				Invoke(new AsyncInvokeDelegate(ThreadSafeUpdatePercentage), new object[] { args });
				return;
			}
			MainController.Instance.AssertIsMainUIThread();
			progressPercentLabel.Text = String.Format("{0}%", script.percentComplete());
			progressPercentLabel.SmartColor = TestResultUtility.GetColorFromTestResult(script.result());
		}
		
		/// <summary>
		/// Only running and logging events update the labels; every other test event is ignored
		/// here.
		/// </summary>
		private void HandleTestChangedEvent(object source, TestStateArgsInterface args)
		{
			if (args.Type == TestRunEventType.TEST_RUNNING ||
				args.Type == TestRunEventType.TEST_LOGGING)
			{
				ThreadSafeUpdateLabels(new object[] { args });
			}
		}

		private void ThreadSafeUpdateLabels(object[] args)
		{
			if (this.InvokeRequired)
			{
				Invoke(new AsyncInvokeDelegate(ThreadSafeUpdateLabels), new object[] { args });
				return;
			}
			MainController.Instance.AssertIsMainUIThread();
			// On TEST_RUNNING the message is fixed localized text; on TEST_LOGGING it is the run's
			// own progress information.
			TestStateChangeArgs typedArgs = args[0] as TestStateChangeArgs;
			deviceNameLabel.Text = typedArgs.TestRunInfo.device().name();
			if (typedArgs.Type == TestRunEventType.TEST_RUNNING)
			{
				progressMessageTextLabel.Text = MeldanixLocalization.GetString(
					"TestRunningPage.testRunning");
			}
			else
			{
				progressMessageTextLabel.Text = typedArgs.TestRunInfo.progressInformation();
			}
		}

        /// <summary>
        /// The button is disabled before the abort runs, so repeated clicks cannot queue further
        /// aborts.
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            Button senderButton = (Button)sender;
            senderButton.Enabled = false;
            MainController.Instance.ActionManager.Execute(new AbortScriptAction(script));
        }

        #region RunScriptActionObserver Members

        /// <summary>
        /// Called by the run-script action when the script ends; navigation is marshalled to the UI
        /// thread without blocking the caller.
        /// </summary>
        public void OnScriptFinishedRunning()
        {
            ThreadSafeShowScriptResultPage(null);
        }
        #endregion
        /// <summary>
        /// Any parallel spec sets the cache to true, and the loop keeps scanning after a match. If
        /// none is parallel, including when the script has no specs, the value becomes false.
        /// </summary>
        private bool ScriptHasParallelTests
        {
            get
            {
                if (!scriptHasParallelTests.HasValue)
                {
                    for (uint i = 0; i < script.testRunSpecCount(); ++i)
                    {
                        TestRunSpec currTestRunSpec = script.testRunSpecAtIndex(i);
                        if (currTestRunSpec.isParallel())
                        {
                            scriptHasParallelTests = true;
                        }
                    }
                    if (!scriptHasParallelTests.HasValue)
                    {
                        scriptHasParallelTests = false;
                    }
                }
                return scriptHasParallelTests.Value;
            }
        }

        /// <summary>
        /// Same lazy scan as ScriptHasParallelTests, but it tests whether each spec's test is
        /// interactive.
        /// </summary>
        private bool ScriptContainsInteractiveTests
        {
            get
            {
                if (!scriptContainsInteractiveTests.HasValue)
                {
                    for (uint i = 0; i < script.testRunSpecCount(); ++i)
                    {
                        TestRunSpec currTestRunSpec = script.testRunSpecAtIndex(i);
                        if (currTestRunSpec.test().isInteractive())
                        {
                            scriptContainsInteractiveTests = true;
                        }
                    }
                    if (!scriptContainsInteractiveTests.HasValue)
                    {
                        scriptContainsInteractiveTests = false;
                    }
                }
                return scriptContainsInteractiveTests.Value;
            }
        }
    
        /// <summary>
        /// Designer components are disposed only when disposing is true, while the summary dialog
        /// is disposed on every call.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			testRunSummaryDialog.Dispose();
			base.Dispose(disposing);
        }

		#region Component Designer generated code

		/// <summary>
		/// The body has five rows: a 60-pixel header, a separator, the scrolling result area taking
		/// the remaining height, a second separator and a 94-pixel progress box. Flow breaks after
		/// the percent and device-name labels place the progress labels on three lines.
		/// </summary>
		private void InitializeComponent()
		{
			this.bodyPanel = new DoubleBufferedTableLayoutPanel();
			this.headerPanel = new DoubleBufferedTableLayoutPanel();
			this.cancelButton = new SmartButton();
			this.cancelImage = new PictureBox();
			this.cancelPrompt = new SmartLabel();
			this.separatorLine1 = new SeparatorLine();
			this.separatorLine2 = new SeparatorLine();
			this.scrollingPanel = new DoubleBufferedPanel();
			this.runningResultPanel = new DoubleBufferedTableLayoutPanel();
			this.overallProgressBox = new SmartGroupBox();
			this.progressFlowPanel = new FlowLayoutPanel();
			this.overallProgressLabel = new SmartLabel();
			this.progressPercentLabel = new SmartLabel();
			this.deviceLabel = new SmartLabel();
			this.deviceNameLabel = new SmartLabel();
			this.progressMessageLabel = new SmartLabel();
			this.progressMessageTextLabel = new SmartLabel();
			this.bodyPanel.SuspendLayout();
			this.headerPanel.SuspendLayout();
			((ISupportInitialize)(this.cancelImage)).BeginInit();
			this.scrollingPanel.SuspendLayout();
			this.overallProgressBox.SuspendLayout();
			this.progressFlowPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// bodyPanel
			// 
			this.bodyPanel.ColumnCount = 1;
			this.bodyPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.bodyPanel.Controls.Add(this.headerPanel, 0, 0);
			this.bodyPanel.Controls.Add(this.separatorLine1, 0, 1);
			this.bodyPanel.Controls.Add(this.separatorLine2, 0, 3);
			this.bodyPanel.Controls.Add(this.scrollingPanel, 0, 2);
			this.bodyPanel.Controls.Add(this.overallProgressBox, 0, 4);
			this.bodyPanel.Dock = DockStyle.Fill;
			this.bodyPanel.Location = new Point(0, 0);
			this.bodyPanel.Name = "bodyPanel";
			this.bodyPanel.RowCount = 5;
			this.bodyPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
			this.bodyPanel.RowStyles.Add(new RowStyle());
			this.bodyPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			this.bodyPanel.RowStyles.Add(new RowStyle());
			this.bodyPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 94F));
			this.bodyPanel.Size = new Size(800, 600);
			this.bodyPanel.TabIndex = 0;
			// 
			// headerPanel
			// 
			this.headerPanel.ColumnCount = 3;
			this.headerPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 67F));
			this.headerPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 81.22504F));
			this.headerPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 18.77497F));
			this.headerPanel.Controls.Add(this.cancelButton, 2, 0);
			this.headerPanel.Controls.Add(this.cancelImage, 0, 0);
			this.headerPanel.Controls.Add(this.cancelPrompt, 1, 0);
			this.headerPanel.Dock = DockStyle.Fill;
			this.headerPanel.Location = new Point(0, 0);
			this.headerPanel.Margin = new Padding(0);
			this.headerPanel.Name = "headerPanel";
			this.headerPanel.RowCount = 1;
			this.headerPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			this.headerPanel.Size = new Size(800, 60);
			this.headerPanel.TabIndex = 0;
			// 
			// cancelButton
			// 
			this.cancelButton.Anchor = AnchorStyles.None;
			this.cancelButton.Location = new Point(693, 18);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new Size(75, 23);
			this.cancelButton.TabIndex = 0;
			this.cancelButton.Text = "cancelButton";
			this.cancelButton.UseVisualStyleBackColor = true;
			this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
			// 
			// cancelImage
			// 
			this.cancelImage.Anchor = AnchorStyles.None;
			this.cancelImage.Location = new Point(9, 6);
			this.cancelImage.Name = "cancelImage";
			this.cancelImage.Size = new Size(48, 48);
			this.cancelImage.TabIndex = 1;
			this.cancelImage.TabStop = false;
			// 
			// cancelPrompt
			// 
			this.cancelPrompt.Anchor = AnchorStyles.Left;
			this.cancelPrompt.AutoSize = true;
			this.cancelPrompt.Location = new Point(70, 18);
			this.cancelPrompt.Name = "cancelPrompt";
			this.cancelPrompt.Size = new Size(126, 24);
			this.cancelPrompt.TabIndex = 2;
			this.cancelPrompt.Text = "cancelPrompt";
			// 
			// separatorLine1
			// 
			this.separatorLine1.AutoSize = true;
			this.separatorLine1.BackColor = Color.Transparent;
			this.separatorLine1.Dock = DockStyle.Fill;
			this.separatorLine1.ForeColor = Color.Transparent;
			this.separatorLine1.Location = new Point(0, 60);
			this.separatorLine1.Margin = new Padding(0);
			this.separatorLine1.MinimumSize = new Size(0, 3);
			this.separatorLine1.Name = "separatorLine1";
			this.separatorLine1.Size = new Size(800, 3);
			this.separatorLine1.TabIndex = 1;
			// 
			// separatorLine2
			// 
			this.separatorLine2.AutoSize = true;
			this.separatorLine2.BackColor = Color.Transparent;
			this.separatorLine2.Dock = DockStyle.Fill;
			this.separatorLine2.ForeColor = Color.Transparent;
			this.separatorLine2.Location = new Point(0, 503);
			this.separatorLine2.Margin = new Padding(0);
			this.separatorLine2.MinimumSize = new Size(0, 3);
			this.separatorLine2.Name = "separatorLine2";
			this.separatorLine2.Size = new Size(800, 3);
			this.separatorLine2.TabIndex = 2;
			// 
			// scrollingPanel
			// 
			this.scrollingPanel.AutoScroll = true;
			this.scrollingPanel.Controls.Add(this.runningResultPanel);
			this.scrollingPanel.Dock = DockStyle.Fill;
			this.scrollingPanel.Location = new Point(3, 66);
			this.scrollingPanel.Name = "scrollingPanel";
			this.scrollingPanel.Size = new Size(794, 434);
			this.scrollingPanel.TabIndex = 3;
			// 
			// runningResultPanel
			// 
			this.runningResultPanel.AutoSize = true;
			this.runningResultPanel.ColumnCount = 1;
			this.runningResultPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
			this.runningResultPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
			this.runningResultPanel.Dock = DockStyle.Top;
			this.runningResultPanel.Location = new Point(0, 0);
			this.runningResultPanel.Name = "runningResultPanel";
			this.runningResultPanel.RowCount = 1;
			this.runningResultPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
			this.runningResultPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
			this.runningResultPanel.Size = new Size(794, 0);
			this.runningResultPanel.TabIndex = 0;
			// 
			// overallProgressBox
			// 
			this.overallProgressBox.Controls.Add(this.progressFlowPanel);
			this.overallProgressBox.Dock = DockStyle.Fill;
			this.overallProgressBox.Location = new Point(3, 509);
			this.overallProgressBox.Name = "overallProgressBox";
			this.overallProgressBox.Size = new Size(794, 88);
			this.overallProgressBox.TabIndex = 4;
			this.overallProgressBox.TabStop = false;
			this.overallProgressBox.Text = "overallProgressBox";
			// 
			// progressFlowPanel
			// 
			this.progressFlowPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.progressFlowPanel.Controls.Add(this.overallProgressLabel);
			this.progressFlowPanel.Controls.Add(this.progressPercentLabel);
			this.progressFlowPanel.Controls.Add(this.deviceLabel);
			this.progressFlowPanel.Controls.Add(this.deviceNameLabel);
			this.progressFlowPanel.Controls.Add(this.progressMessageLabel);
			this.progressFlowPanel.Controls.Add(this.progressMessageTextLabel);
			this.progressFlowPanel.Location = new Point(6, 19);
			this.progressFlowPanel.Name = "progressFlowPanel";
			this.progressFlowPanel.Size = new Size(782, 63);
			this.progressFlowPanel.TabIndex = 0;
			// 
			// overallProgressLabel
			// 
			this.overallProgressLabel.AutoSize = true;
			this.overallProgressLabel.Location = new Point(3, 3);
			this.overallProgressLabel.Margin = new Padding(3);
			this.overallProgressLabel.Name = "overallProgressLabel";
			this.overallProgressLabel.Size = new Size(125, 13);
			this.overallProgressLabel.TabIndex = 0;
			this.overallProgressLabel.Text = "overallProgressLabel";
			// 
			// progressPercentLabel
			// 
			this.progressPercentLabel.AutoSize = true;
			this.progressFlowPanel.SetFlowBreak(this.progressPercentLabel, true);
			this.progressPercentLabel.Location = new Point(134, 3);
			this.progressPercentLabel.Margin = new Padding(3);
			this.progressPercentLabel.Name = "progressPercentLabel";
			this.progressPercentLabel.Size = new Size(130, 13);
			this.progressPercentLabel.TabIndex = 1;
			this.progressPercentLabel.Text = "progressPercentLabel";
			// 
			// deviceLabel
			// 
			this.deviceLabel.AutoSize = true;
			this.deviceLabel.Location = new Point(3, 22);
			this.deviceLabel.Margin = new Padding(3);
			this.deviceLabel.Name = "deviceLabel";
			this.deviceLabel.Size = new Size(76, 13);
			this.deviceLabel.TabIndex = 2;
			this.deviceLabel.Text = "deviceLabel";
			// 
			// deviceNameLabel
			// 
			this.deviceNameLabel.AutoSize = true;
			this.progressFlowPanel.SetFlowBreak(this.deviceNameLabel, true);
			this.deviceNameLabel.Location = new Point(85, 22);
			this.deviceNameLabel.Margin = new Padding(3);
			this.deviceNameLabel.Name = "deviceNameLabel";
			this.deviceNameLabel.Size = new Size(108, 13);
			this.deviceNameLabel.TabIndex = 3;
			this.deviceNameLabel.Text = "deviceNameLabel";
			// 
			// progressMessageLabel
			// 
			this.progressMessageLabel.AutoSize = true;
			this.progressMessageLabel.Location = new Point(3, 41);
			this.progressMessageLabel.Margin = new Padding(3);
			this.progressMessageLabel.Name = "progressMessageLabel";
			this.progressMessageLabel.Size = new Size(136, 13);
			this.progressMessageLabel.TabIndex = 4;
			this.progressMessageLabel.Text = "progressMessageLabel";
			// 
			// progressMessageTextLabel
			// 
			this.progressMessageTextLabel.AutoSize = true;
			this.progressMessageTextLabel.Location = new Point(145, 41);
			this.progressMessageTextLabel.Margin = new Padding(3);
			this.progressMessageTextLabel.Name = "progressMessageTextLabel";
			this.progressMessageTextLabel.Size = new Size(137, 13);
			this.progressMessageTextLabel.TabIndex = 5;
			this.progressMessageTextLabel.Text = "progressMessageTextLabel";
			// 
			// HASScriptRunningPage
			// 
			this.AutoScaleMode = AutoScaleMode.None;
			this.Controls.Add(this.bodyPanel);
			this.Name = "HASScriptRunningPage";
			this.Size = new Size(800, 600);
			this.bodyPanel.ResumeLayout(false);
			this.bodyPanel.PerformLayout();
			this.headerPanel.ResumeLayout(false);
			this.headerPanel.PerformLayout();
			((ISupportInitialize)(this.cancelImage)).EndInit();
			this.scrollingPanel.ResumeLayout(false);
			this.scrollingPanel.PerformLayout();
			this.overallProgressBox.ResumeLayout(false);
			this.progressFlowPanel.ResumeLayout(false);
			this.progressFlowPanel.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
