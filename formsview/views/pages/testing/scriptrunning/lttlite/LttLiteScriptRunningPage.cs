/*
 * Shows the progress of a running script. The constructor builds one table row per test run spec,
 * with a device header row before each run of specs for the same device. It also points the cancel
 * button at an abort action and registers observer wrappers on the script. Script-state events
 * update the percentage display, and test-state events update the progress label; the latter are
 * only wired when the script has no parallel tests. Updates may arrive off the UI thread, so each
 * update method re-dispatches itself to it. When the run finishes, OnScriptFinishedRunning
 * disposes the summary dialog, may eject optical media, and navigates to the results page.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Windows.Forms;
using asapi;
using meldanix.controllers;
using meldanix.controllers.actions.testing;
using meldanix.helpers.Utilities;
using meldanix.helpers.externalinterfaces;
using meldanix.models.engine;
using meldanix.models.properties;
using meldanix.models.script;
using meldanix.models.scriptlet.external;
using meldanix.models.test;
using meldanix.views;
using meldanix.views.custom.controls;
using meldanix.views.custom.utilities;
using meldanix.views.helpers;
using meldanix.views.pages.testing.scriptrunning;
using formsview.controllers.actions.pagenav;

namespace formsview.views.pages.testing.scriptrunning.lttlite
{
  /// <summary>
  /// LttLiteScriptRunningPage is used to visualize a running Script. This Page
  /// should only be used to run Scripts.
  /// </summary>
  internal class LttLiteScriptRunningPage : meldanix.views.panels.ElementPanel, IRunScriptActionObserver
  {
    /// <summary>
    /// One logger shared by every instance of the page.
    /// </summary>
    private static MeldanixLog LOG = MeldanixLog.GetLogger(typeof(LttLiteScriptRunningPage));

    #region Instance Variables

    // A wrapper around the script, for consumption by the GUI.
    private UIScriptContainer uiScriptContainer;

    // Needed for accessing this script's elements without having to type it
    // in each time... it's a shortcut.
    private Script script;

    // Wrapper instance that provides clean, GUI-friendly notification of
    // events relating to the script being run.
    private ScriptObserverWrapper scriptObserverWrapper;

    // Wrapper instance that provides clean, GUI-friendly notification of
    // events relating to this ScriptRun.
    private TestRunObserverWrapper tRunObserverWrapper;

    // Dialog to set Test Run Result
    private TestRunSummaryDialog testRunSummaryDialog;

    // This helper is used to set focus on cancel button once (after testStarts)
    private UtilOneTimeFocus uOneTimeFocus = new UtilOneTimeFocus();

    #endregion

    #region Constructor/Dispose

    /// <summary>
    /// Produce a new instance of a ScriptRunningPage.
    /// </summary>
    /// <param name="uiScriptContainer">uiScriptContainer object containing the script
    /// being run currently.</param>
    public LttLiteScriptRunningPage(UIScriptContainer uiScriptContainer)
    {
      InitializeComponent();

      this.uiScriptContainer = uiScriptContainer;
      this.script = uiScriptContainer.Script;

      testingLabel.Text = MeldanixLocalization.GetString("TestRunningPage.initializingTest");
      percentLabel.Text = String.Format("{0}%", 0);
      progressLabel.Text = "";

      cancelButton.Text = MeldanixLocalization.GetString("TestRunningPage.cancelButton");
      // cancelButton_Click executes this action, so the abort targets the same script this page
      // observes.
      cancelButton.Action = new AbortScriptAction(script);

      // One dialog is created per page and handed to every row when the script has no parallel
      // tests. It is disposed both when the results page is shown and in Dispose.
      testRunSummaryDialog = new TestRunSummaryDialog(script);

      //Build Test Run Rows
      Device lastDevice = null;
      // Removes the designer's single 50% row, so the rows added below start at index 0.
      testPanel.RowCount = 0;
      testPanel.RowStyles.Clear();
      List<ITestNameHolder> testsPerDevice = new List<ITestNameHolder>();
      bool isOddIndex = false;
      for(uint i = 0; i < this.script.testRunSpecCount(); i++)
      {
        TestRunSpec testRunSpec = script.testRunSpecAtIndex(i);
        // A header is inserted whenever the device differs from the previous spec's device, so
        // only consecutive specs are grouped. Specs for devices A, B, A produce three headers, two
        // of them for A.
        if (lastDevice == null || lastDevice.guid() != testRunSpec.device().guid())
        {
          // Adding device info when appropriate.
          lastDevice = testRunSpec.device();
          SmartLabel label = new SmartLabel
          {
            Anchor = AnchorStyles.Left | AnchorStyles.Right,
            Height = 48,
            ImageAlign = System.Drawing.ContentAlignment.MiddleLeft,
            Image = ImageManagerBase<Image, ImageManagerFactory>.GetImage48(lastDevice.deviceType().iconName()),
            HighContrastAccessible = true,
            TextAlign = System.Drawing.ContentAlignment.MiddleLeft,
            Text = "              "
              + lastDevice.deviceType().localizedDescription() + " - "
              + lastDevice.name()
          };
          // The post-increment uses the current RowCount as the row index and then grows it: the
          // first header goes into row 0, and RowCount becomes 1.
          this.testPanel.Controls.Add(label, 0, this.testPanel.RowCount++);
          this.testPanel.RowStyles.Add(new RowStyle());

          // Flushes the group that just ended before starting a new one; on the first header the
          // list is still empty. Resetting isOddIndex makes each device group start with the same
          // shading.
          TestUtility.FixTestNamesWhenDuplicates(testsPerDevice);
          testsPerDevice.Clear();
          isOddIndex = false;
        }
        LttLiteTestRunRow testrunRow = new LttLiteTestRunRow(
          testRunSpec,
          this.script.passes(),
          isOddIndex);
        testrunRow.Margin = new Padding(20, 0, 0, 0);
        // Only non-parallel scripts give rows the scrolling parent and the summary dialog; rows of
        // parallel scripts are flagged instead.
        if (!ScriptUtility.ScriptHasParallelTests(script))
        {
          testrunRow.ScrollingParent = scrollingPanel;
          testrunRow.TestRunSummaryDialog = testRunSummaryDialog;
        }
        else
        {
          testrunRow.HasParallelTests = true;
        }
        testrunRow.Dock = System.Windows.Forms.DockStyle.Fill;
        this.testPanel.Controls.Add(testrunRow, 0, this.testPanel.RowCount++);
        this.testPanel.RowStyles.Add(new RowStyle());
        testsPerDevice.Add(testrunRow);
        
        //This will toggle for each run
        isOddIndex = !isOddIndex;
      }

      // The loop only flushes a group when the device changes, so the last group is fixed here.
      TestUtility.FixTestNamesWhenDuplicates(testsPerDevice);
      // Set after every row has been added, so the scroll area covers the whole table.
      scrollingPanel.AutoScrollMinSize = testPanel.Size;

      scriptObserverWrapper = new ScriptObserverWrapper();
      script.registerScriptObserver(scriptObserverWrapper);

      tRunObserverWrapper = new TestRunObserverWrapper();
      script.registerTestRunObserver(tRunObserverWrapper);

      scriptObserverWrapper.OnScriptStateChange +=
        new ScriptObserverEventHandlerDelegate(HandleScriptFinishedEvent);

      // With parallel tests this handler is never attached, so progressLabel stays hidden as the
      // designer left it.
      if (!ScriptUtility.ScriptHasParallelTests(script))
      {
        tRunObserverWrapper.OnTestStateChanged +=
          new TestRunObserverEventHandlerDelegate(HandleTestStartEvent);
      }

      //Optimized for 100 elements. Use LazyLoad with an Interface if more 
      //performance is needed.
      ElementInfoProviderInitOnPaintEvent(this);
    }


    #endregion

    #region Event Methods

    // Handle the script finished event.
    private void HandleScriptFinishedEvent(object source, ScriptStateChangeEventInterface args)
    {
      try
      {
        //Assuming that the script is finished because the script finished to run or because
        //the user canceled it. Setting pass/fail state should be done before this point
        if (args.Type == ScriptEventType.FORCED_ABORT || args.Type == ScriptEventType.FINISHED)
        {
          // This branch only logs, and skips even that while the application is exiting. The
          // results page is shown through OnScriptFinishedRunning instead.
          if (!MainController.Instance.ExitInitiated)
          {
            LOG.Debug("navigating to results page from ScriptRuningPage");
          }
        }
        else if (args.Type == ScriptEventType.PERCENT_COMPLETE)
        {
          // Update our percentage bar.
          this.ThreadSafeUpdatePercentage(null);
        }
      }
      catch (Exception e)
      {
        // The handler name and the exception message are joined with no separator. The exception
        // is rethrown as an ApplicationException carrying that text.
        string message = "ScriptRunningPage::HandleScriptFinishedEvent" + e.Message;
        LOG.Fatal(message);
        throw new ApplicationException(message);
      }
    }
    #endregion

    #region Thread Safe Methods

    // Thread safe mehtod of updating the labels in this view.
    private void HandleTestStartEvent(object source, TestStateArgsInterface args)
    {
      // Every other test event type is ignored.
      if(args.Type == TestRunEventType.RUN_START || args.Type == TestRunEventType.PROGRESS_UPDATE)
        ThreadSafeUpdateLabels(new object[]{args});
    }

    // Thread safe mehtod of updating the labels in this view.
    private void ThreadSafeUpdateLabels(object[] args)
    {
      if(InvokeRequired)
      {
        // Invoke blocks the calling thread until the UI thread has run this method again. The
        // array is wrapped once more so the delegate receives it as its single parameter.
        Invoke(new AsyncInvokeDelegate(ThreadSafeUpdateLabels), new object[]{args});
        return;
      }

      MainController.Instance.AssertIsMainUIThread();

      // Assumes the first element is a TestStateChangeArgs, as passed from HandleTestStartEvent.
      TestStateChangeArgs tscEvent = args[0] as TestStateChangeArgs;

      //Update test name description on the progress label
      progressLabel.Visible = true;
      // The text is rebuilt on every event as the test name plus ": ". Then comes the "running"
      // string for RUN_START, or the run's progress information for PROGRESS_UPDATE.
      progressLabel.Text = tscEvent.TestRunInfo.test().localizedName() + ": ";

      if(tscEvent.Type == TestRunEventType.RUN_START)
      {
        progressLabel.Text += MeldanixLocalization.GetString("TestRunningPage.testRunning");
      }
      else
      {
        progressLabel.Text += tscEvent.TestRunInfo.progressInformation();
      }

      //Set accessibility focus the first time a test starts running.
      uOneTimeFocus.SetFocusOnce(cancelButton);
    }

    // Thread safe method of updating the percentage field in the GUI.
    private void ThreadSafeUpdatePercentage(object[] args)
    {
      if(InvokeRequired)
      {
        Invoke(new AsyncInvokeDelegate(ThreadSafeUpdatePercentage), new object[]{args});
        return;
      }

      MainController.Instance.AssertIsMainUIThread();

      // The percentage is read from the script, not from the event. If percentComplete returns a
      // fraction, the int cast truncates it for the bar (42.7 becomes 42), while the label shows
      // the value as formatted.
      testingLabel.Text = MeldanixLocalization.GetString("AbstractTestRunningPage.testing");

      // Percent complete label
      percentLabel.Text = string.Format("{0}%", script.percentComplete());

      // Percent complete graphic bar.
      this.percentProgressBar.Value = (int)script.percentComplete();
    }

    // Thread safe method of displaying the script results page
    private void ThreadSafeShowScriptResultPage(object[] args)
    {
      if(InvokeRequired)
      {
        // Unlike the other update methods this uses BeginInvoke, so the notifying thread does not
        // wait for disposal and navigation.
        BeginInvoke(new AsyncInvokeDelegate(ThreadSafeShowScriptResultPage), new object[]{args});
        return;
      }

      MainController.Instance.AssertIsMainUIThread();

      //close blocking dialog
      testRunSummaryDialog.Dispose();

      // Eject CD on optical drive (if any)
      if(AppSetting.OPTICAL_EJECT_AFTER_SCRIPT_FINISHES.BoolValue)
      {
        // Only runs when the application setting is enabled.
        ScriptUtility.EjectCDIfOpticalTested(uiScriptContainer.Script);
      }
      
      // Navigate to the results page.
      MainController.Instance.ActionManager.Execute(
        new ShowScriptResultsPage(uiScriptContainer));
    }

    #endregion

    #region Event Handlers

    // Handle an abort call.
    private void cancelButton_Click(object sender, System.EventArgs e)
    {
      // Disabled first so further clicks cannot execute the abort action again.
      cancelButton.Enabled = false;
      MainController.Instance.ActionManager.Execute(cancelButton.Action);
    }

    #endregion

    // Paint override: draws the silver background.
    protected override void OnPaint(PaintEventArgs e)
    {
      Graphics g = e.Graphics;
      base.OnPaint(e);

      // Shrinks the rectangle by one pixel in each dimension so the outline drawn on the right and
      // bottom edges stays inside the control.
      Rectangle r = new Rectangle(Point.Empty, this.Size);
      r.Width -= 1;
      r.Height -= 1;

      // All four corners are rounded with a radius of 8.
      GraphicsPath path =
        GraphicsUtility.RoundACorner(r, 8, GraphicsUtility.CurveType.ALL);

    
      // Normal list of colors apply
      Brush b;

      // High contrast mode fills with the system control brush; otherwise a gray-to-white vertical
      // gradient is used.
      if (SystemInformation.HighContrast == true)
      {
        b = SystemBrushes.Control;
      }
      else
      {
        b = new LinearGradientBrush(r, Color.Gray, Color.White, LinearGradientMode.Vertical);
      }

      g.FillPath(b, path);
      g.DrawPath(Pens.White, path);
    }

    //Specific Page ElementProvider Code
    #region Element Provider

    /// <summary>
    /// Adds all required elementInfos to our elementContainer
    /// </summary>
    public override void DerivedAddElementInfos()
    {
      // The cancel button is the only element this page registers.
      elementContainer.AddElementInfo(GAPIProviderHelper.CreateUIElementInfo(this.cancelButton));
    }

    #endregion

    #region IRunScriptActionObserver implementation

    /// <summary>
    /// Called on Script Finished event.
    /// </summary>
    public void OnScriptFinishedRunning()
    {
      // Entry point when the run action reports completion; it may be called from a non-UI thread.
      this.ThreadSafeShowScriptResultPage(null);
    }


    #endregion

    #region Component Designer generated code
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      // Designer components are released only on an explicit dispose. The summary dialog is
      // disposed either way, then nulled so a second Dispose skips it.
      if( disposing && components != null )
      {
        components.Dispose();
      }
      
      if (testRunSummaryDialog != null)
      {
        testRunSummaryDialog.Dispose();
        testRunSummaryDialog = null;
      }
      
      base.Dispose( disposing );
    }

    /// <summary>
    /// Lays out bodyPanel as 4 columns by 3 rows. Row 0 holds the labels, the progress bar (the
    /// 100% column) and cancel. Row 1 holds the progress label spanning all columns. Row 2 holds
    /// the scrolling panel, which takes the remaining height.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.bodyPanel = new DoubleBufferedTableLayoutPanel(this.components);
      this.testingLabel = new meldanix.views.custom.controls.SmartLabel();
      this.percentLabel = new meldanix.views.custom.controls.SmartLabel();
      this.percentProgressBar = new meldanix.views.custom.controls.SmartProgressBar();
      this.cancelButton = new meldanix.views.custom.controls.BlackGlowingButton();
      this.progressLabel = new meldanix.views.custom.controls.SmartLabel();
      this.scrollingPanel = new meldanix.views.custom.controls.DoubleBufferedPanel(this.components);
      this.testPanel = new DoubleBufferedTableLayoutPanel(this.components);
      this.bodyPanel.SuspendLayout();
      this.scrollingPanel.SuspendLayout();
      this.SuspendLayout();
      // 
      // bodyPanel
      // 
      this.bodyPanel.ColumnCount = 4;
      this.bodyPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.bodyPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.bodyPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.bodyPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.bodyPanel.Controls.Add(this.testingLabel, 0, 0);
      this.bodyPanel.Controls.Add(this.percentLabel, 1, 0);
      this.bodyPanel.Controls.Add(this.percentProgressBar, 2, 0);
      this.bodyPanel.Controls.Add(this.cancelButton, 3, 0);
      this.bodyPanel.Controls.Add(this.progressLabel, 0, 1);
      this.bodyPanel.Controls.Add(this.scrollingPanel, 0, 2);
      this.bodyPanel.Dock = DockStyle.Fill;
      this.bodyPanel.Location = new System.Drawing.Point(0, 0);
      this.bodyPanel.Name = "bodyPanel";
      this.bodyPanel.Padding = new System.Windows.Forms.Padding(10);
      this.bodyPanel.RowCount = 3;
      this.bodyPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.bodyPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.bodyPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.bodyPanel.Size = new System.Drawing.Size(500, 400);
      this.bodyPanel.TabIndex = 0;
      // 
      // testingLabel
      // 
      this.testingLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.testingLabel.ApplyDialogStyle = true;
      this.testingLabel.AutoSize = true;
      this.testingLabel.Location = new System.Drawing.Point(13, 18);
      this.testingLabel.Name = "testingLabel";
      this.testingLabel.Size = new System.Drawing.Size(64, 13);
      this.testingLabel.SmartColor = System.Drawing.Color.Empty;
      this.testingLabel.TabIndex = 0;
      this.testingLabel.Text = "testingLabel";
      this.testingLabel.HighContrastAccessible = true;
      this.testingLabel.UseMnemonic = false;
      // 
      // percentLabel
      // 
      this.percentLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.percentLabel.ApplyDialogStyle = true;
      this.percentLabel.AutoSize = true;
      this.percentLabel.Location = new System.Drawing.Point(83, 18);
      this.percentLabel.Name = "percentLabel";
      this.percentLabel.Size = new System.Drawing.Size(69, 13);
      this.percentLabel.SmartColor = System.Drawing.Color.Empty;
      this.percentLabel.TabIndex = 1;
      this.percentLabel.Text = "percentLabel";
      this.percentLabel.HighContrastAccessible = true;
      this.percentLabel.UseMnemonic = false;
      // 
      // percentProgressBar
      // 
      this.percentProgressBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.percentProgressBar.Location = new System.Drawing.Point(158, 13);
      this.percentProgressBar.Name = "percentProgressBar";
      this.percentProgressBar.Size = new System.Drawing.Size(243, 23);
      this.percentProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Blocks;
      this.percentProgressBar.TabIndex = 2;
      // 
      // cancelButton
      // 
      this.cancelButton.Action = null;
      this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.cancelButton.ApplyDialogStyle = true;
      this.cancelButton.AutoSize = true;
      this.cancelButton.IgnoreBlackButtonBehavior = false;
      this.cancelButton.Location = new System.Drawing.Point(407, 13);
      this.cancelButton.Name = "cancelButton";
      this.cancelButton.Size = new System.Drawing.Size(80, 23);
      this.cancelButton.TabIndex = 3;
      this.cancelButton.Text = "cancelButton";
      this.cancelButton.ToolTipText = "";
      this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
      // 
      // progressLabel
      // 
      this.progressLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.progressLabel.ApplyDialogStyle = true;
      this.progressLabel.AutoSize = true;
      this.progressLabel.HighContrastAccessible = true;
      this.bodyPanel.SetColumnSpan(this.progressLabel, 4);
      this.progressLabel.Location = new System.Drawing.Point(13, 39);
      this.progressLabel.Name = "progressLabel";
      this.progressLabel.Size = new System.Drawing.Size(474, 13);
      this.progressLabel.SmartColor = System.Drawing.Color.Empty;
      this.progressLabel.TabIndex = 4;
      this.progressLabel.Text = "progressLabel";
      this.progressLabel.UseMnemonic = false;
      this.progressLabel.Visible = false;
      // 
      // scrollingPanel
      // 
      this.scrollingPanel.AutoScroll = true;
      this.bodyPanel.SetColumnSpan(this.scrollingPanel, 4);
      this.scrollingPanel.Controls.Add(this.testPanel);
      this.scrollingPanel.Dock = DockStyle.Fill;
      this.scrollingPanel.Location = new System.Drawing.Point(13, 55);
      this.scrollingPanel.Name = "scrollingPanel";
      this.scrollingPanel.Size = new System.Drawing.Size(474, 332);
      this.scrollingPanel.TabIndex = 5;
      this.scrollingPanel.ThisThumbScroll = true;
      // 
      // testPanel
      // 
      this.testPanel.AutoSize = true;
      this.testPanel.ColumnCount = 1;
      this.testPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.testPanel.Dock = DockStyle.Top;
      this.testPanel.Location = new System.Drawing.Point(0, 0);
      this.testPanel.Name = "testPanel";
      this.testPanel.RowCount = 1;
      this.testPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.testPanel.Size = new System.Drawing.Size(474, 0);
      this.testPanel.TabIndex = 0;
      // 
      // LttLiteScriptRunningPage
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.AutoSize = true;
      this.BackColor = System.Drawing.Color.Transparent;
      this.Controls.Add(this.bodyPanel);
      this.Name = "LttLiteScriptRunningPage";
      this.Size = new System.Drawing.Size(500, 400);
      this.bodyPanel.ResumeLayout(false);
      this.bodyPanel.PerformLayout();
      this.scrollingPanel.ResumeLayout(false);
      this.scrollingPanel.PerformLayout();
      this.ResumeLayout(false);

    }
    #endregion

    #region UI Component Instance Variables
    /// <summary>
    /// Container passed to the double-buffered panels and released in Dispose.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private DoubleBufferedTableLayoutPanel bodyPanel;
    private SmartLabel testingLabel;
    private SmartLabel percentLabel;
    private meldanix.views.custom.controls.SmartProgressBar percentProgressBar;
    private BlackGlowingButton cancelButton;
    private SmartLabel progressLabel;
    private DoubleBufferedPanel scrollingPanel;
    private DoubleBufferedTableLayoutPanel testPanel;
    #endregion
  }
}
