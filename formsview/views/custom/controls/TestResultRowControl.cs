/*
 * Shows one test's outcome as a row: a result icon, the localized result name, a help icon, the
 * test name, an error code for failures, and a hidden second line linking to a run summary dialog.
 * The parameterized constructors take the MultiPassTestRun and set the help tooltip and the row's
 * look. Through ITestResultHandler, OnEvent collects error, warning and exception events into a
 * tooltip text and a template context. OnTest fills the labels and stores the result and test.
 * OnTestExit then turns the result label into a link that opens the rendered events in a modal
 * window.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using asapi;
using DateTime = System.DateTime;
using meldanix.controllers;
using meldanix.controllers.actions.utility;
using meldanix.helpers.externalinterfaces;
using meldanix.models.properties;
using meldanix.models.script;
using meldanix.models.script.scriptresult;
using meldanix.models.test;
using meldanix.views.htmltemplate;
using meldanix.views.pages.testing.scriptrunning;
using meldanix.views.custom.utilities;
using meldanix.views.custom.controls;
using PelviMex.Actions;
using System.ComponentModel;
using meldanix.views.pages;
using meldanix.views.custom.main;

namespace formsview.views.custom.controls
{
    /// <summary>
    /// One row of the results list. Call OnTest before OnTestExit, because OnTestExit reads the
    /// result that OnTest stores. Use a constructor that takes a MultiPassTestRun, because OnTest
    /// and the summary link read it without a null check.
    /// </summary>
    internal class TestResultRowControl : UserControl, ITestResultHandler, ITestNameHolder
    {
        #region Members
        
        /// <summary>
        /// Supplies the pass count, the combined result of all passes and the script index that the
        /// summary dialog is switched to.
        /// </summary>
        private MultiPassTestRun multiPassTestRun;
        /// <summary>
        /// Message lines of the kept events, one per line, shown as the result label's tooltip;
        /// null until OnEvent keeps its first event.
        /// </summary>
        private StringBuilder errorEventsText;
        /// <summary>
        /// Template context with an "events" list of per-event dictionaries, plus "IsRTL" once the
        /// popup has been opened.
        /// </summary>
        private Context testEventsContext;
        /// <summary>
        /// Null until OnTest runs; OnTestExit compares it against PASS.
        /// </summary>
        private TestResult result;
        private TestRunSummaryDialog testRunSummaryDialog;
        /// <summary>
        /// Set by OnTest; the popup title and the help action read it, so both see null before
        /// OnTest.
        /// </summary>
        private Test test;       

        private IContainer components;
        private DoubleBufferedTableLayoutPanel resultLayoutPanel;
        private PictureBox resultImage;
        private SmartLabel testResult;
        private SmartLabel testName;
        private SmartLabel errorCode;
        private DynamicPictureBox helpPictureBox;
        private DoubleBufferedTableLayoutPanel bodyTablePanel;
        private DoubleBufferedTableLayoutPanel summaryInfoTablePanel;
        private DynamicPictureBox summaryInfoImage;
        private SmartLinkLabel summaryInfoLink;

        #endregion Members

        #region Properties
        
        /// <summary>
        /// Reads and writes the name label directly; a later OnTest call overwrites whatever was
        /// set here.
        /// </summary>
        public string TestName
        {
            get
            {
                return this.testName.Text;
            }
            set
            {
                this.testName.Text = value;
            }
        }

        /// <summary>
        /// Visibility of the summary line is recomputed only when a different dialog is assigned,
        /// so assigning the same dialog again changes nothing.
        /// </summary>
        public TestRunSummaryDialog TestRunSummaryDialog
        {
            get
            {
                return this.testRunSummaryDialog;
            }
            set
            {
                if (this.testRunSummaryDialog != value)
                {
                    this.testRunSummaryDialog = value;
                    // The link only appears when a dialog is set and there were at least two
                    // passes. For example, with 3 passes and a dialog it is visible; with 1 pass
                    // it stays hidden.
                    this.summaryInfoTablePanel.Visible = (this.testRunSummaryDialog != null && this.multiPassTestRun.passes() > 1);
                }
            }
        }

        #endregion Properties

        #region Constructor

        /// <summary>
        /// Builds the child controls and applies the page style, but leaves multiPassTestRun null.
        /// </summary>
        public TestResultRowControl() : base()
        {
            InitializeComponent();
            // OnTestExit derives its underlined style from this bold font.
            this.testResult.SmartFont = new SmartFont(SmartFontStyle.Bold);
            if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.CustomSPM)
            {
                // The CustomSPM style uses 24-pixel help images with extra margin; other styles
                // use 16 pixels. The Enter and Leave handlers must pick the same size.
                this.helpPictureBox.Size = new Size(24, 24);
                this.helpPictureBox.Image = AppSetting.IMAGES_TESTROW_HELP.Image24Value;
                this.helpPictureBox.Margin = new Padding(5);
            }
            else
            {
                this.helpPictureBox.Size = new Size(16, 16);
                this.helpPictureBox.Image = AppSetting.IMAGES_TESTROW_HELP.Image16Value;
            }
            // Clears the designer placeholder, so only failed rows show a code.
            this.errorCode.Text = "";
            // The summary icon and text are set up here, but their panel stays hidden until the
            // TestRunSummaryDialog setter shows it.
            this.summaryInfoImage.Image = ImageManagerFactory.GetImage16("arrow_right");
            this.summaryInfoLink.Text = MeldanixLocalization.GetString("TestResultsPage.summaryInformation");
        }

        /// <summary>
        /// With AlternateRow true the ALT back and fore color settings are used; otherwise the
        /// plain ones are used.
        /// </summary>
        public TestResultRowControl(MultiPassTestRun multiPassTestRun, bool AlternateRow) : this()
        {
            this.multiPassTestRun = multiPassTestRun;
            // Tooltip text is the test description, a line break, then the next-step hint.
            this.helpPictureBox.ToolTipText = multiPassTestRun.testRunSpec().test().localizedDescription() + "\r\n" + MeldanixLocalization.GetString("TestResultsPage.nextStepToolTip");
            if (AlternateRow)
            {
                this.BackColor = AppSetting.COLOR_TESTROW_BACKCOLOR_ALT.ColorValue;
                this.ForeColor = AppSetting.COLOR_TESTROW_FORECOLOR_TEXT_ALT.ColorValue;
            }
            else
            {
                this.BackColor = AppSetting.COLOR_TESTROW_BACKCOLOR.ColorValue;
                this.ForeColor = AppSetting.COLOR_TESTROW_FORECOLOR_TEXT.ColorValue;
            }
        }

        /// <summary>
        /// Leaves BackColor at the Transparent value set in InitializeComponent and draws the given
        /// image stretched behind the row.
        /// </summary>
        public TestResultRowControl(MultiPassTestRun multiPassTestRun, Image backgroundImage) : this()
        {
            this.multiPassTestRun = multiPassTestRun;
            this.helpPictureBox.ToolTipText = multiPassTestRun.testRunSpec().test().localizedDescription() + "\r\n" + MeldanixLocalization.GetString("TestResultsPage.nextStepToolTip");
            this.BackgroundImage = backgroundImage;
        }

        #endregion Constructor

        #region Logic

        #region Interface methods

        /// <summary>
        /// Always returns true. The label text, its color and the icon all come from
        /// TestResultUtility, using the same stored result.
        /// </summary>
        public bool OnTest(string testName, TestResult overallTestResult, string ErrorCode, Test test, Device device)
        {
            this.result  = overallTestResult;

            // With more than one pass, the row shows the combined result of all passes. The error
            // code below still depends on the result passed in, not on the combined one.
            if (this.multiPassTestRun.passes() > 1)
            {
                this.result = this.multiPassTestRun.overallResult();
            }

            this.testName.Text = testName;
            this.testResult.Text = result.localizedName();
            this.testResult.SmartColor = TestResultUtility.GetColorFromTestResult(result);
            this.resultImage.Image = TestResultUtility.GetImage16FromTestResult(result);
            if (overallTestResult.operatorEquals(TestResult.FAIL()))
                {
                this.errorCode.Text = ErrorCode;
                // The color follows the stored result. For example, with 3 passes, a FAIL passed
                // in and a different combined result, the code text shows in the combined result's
                // color.
                this.errorCode.SmartColor = TestResultUtility.GetColorFromTestResult(result);
            }
            this.test = test;

            return true;
        }

        /// <summary>
        /// Always returns true. Events from OnEvent only take effect here if they arrived before
        /// this call, because the check reads errorEventsText as it is now.
        /// </summary>
        public bool OnTestExit()
        {
            if (this.result.operatorEquals(TestResult.PASS()))
            {
                // No more methods needed
                return true;
            }

            // errorEventsText is only non-null after an error, warning or exception event. A
            // failed test with no such events gets no tooltip and no click handler.
            if (AppSetting.SHOW_EVENTS_LINK_FOR_TEST_RESULTS.BoolValue && this.errorEventsText != null)
            {
                // Errors as tooltip
                this.testResult.Cursor = Cursors.Hand;
                // SetSmartFontStyle returns a font that must be assigned back; it starts from the
                // bold font set in the constructor.
                this.testResult.SmartFont = this.testResult.SmartFont.SetSmartFontStyle(SmartFontStyle.BoldUnderline);
                this.testResult.ToolTipText = errorEventsText.ToString();

                // Events as window
                this.testResult.Click += new EventHandler(testResult_Click);
            }

            return true;
        }

        /// <summary>
        /// Builds a new modal window of at least 700 by 200 on every click and hosts a browser in
        /// it. Navigation and the context menu are turned off in that browser, so it only displays
        /// the rendered events.
        /// </summary>
        private void testResult_Click(object sender, EventArgs e)
        {
            Form f = new Form();
            f.Size = new Size(700, 200);
            f.MinimumSize = new Size(700, 200);
            f.MinimizeBox = false;
            f.MaximizeBox = false;
            f.ShowIcon = false;
            // Uses the test stored by OnTest, so the popup is only reachable after OnTest has run.
            f.Text = this.test.localizedName();
            if (MeldanixLocalization.IsRTLLanguage)
            {
                f.RightToLeft = RightToLeft.Yes;
                f.RightToLeftLayout = true;
            }
            // The browser comes from an adapter factory; GetControl supplies the actual WinForms
            // control added to the window below.
            IWebBrowser webBrowser = WebBrowserAdapaterFactory.CreateInstance();
            webBrowser.Dock = DockStyle.Fill;
            webBrowser.AutoSize = true;
            webBrowser.IsWebBrowserContextMenuEnabled = false;
            webBrowser.AllowNavigation = false;

            // Relative path to the events template, which is rendered with testEventsContext.
            Template template = new Template("Resources\\templates\\testRunEvents.html");
            // testEventsContext lives as long as the row, so later clicks find the key already
            // there. Adding it again would duplicate it.
            if (!testEventsContext.ContainsKey("IsRTL"))
            {
                this.testEventsContext.Add("IsRTL", new ContextBoolean(MeldanixLocalization.IsRTLLanguage));
            }
            webBrowser.DocumentText = template.Render(testEventsContext);
            // Read the listener only after Render, since it comes from the most recent render.
            webBrowser.ObjectForScripting = template.GetScriptingListenerFromLastRender();

            f.Controls.Add(webBrowser.GetControl());
            // ShowDialog blocks until the user closes the window.
            f.ShowDialog();
        }

        /// <summary>
        /// Always returns true, whatever the event type. For example, two warnings with messages A
        /// and B give a tooltip with A and B on separate lines, and an events list with two
        /// dictionaries in arrival order.
        /// </summary>
        public bool OnEvent(string Event, string Message, DateTime Timestamp, uint passNumber, TestResult passTestResult, UIEventType UIEventType)
        {
            // Only error, warning and exception events are kept; all other types are ignored. The
            // tooltip holds just the message text. The popup also gets the type, time and pass
            // number.
            if (UIEventType == UIEventType.Error || UIEventType == UIEventType.Warning || UIEventType == UIEventType.Exception)
            {
                if (errorEventsText == null)
                {
                    errorEventsText = new StringBuilder();
                }
                errorEventsText.AppendLine(Message);

                // Created together with errorEventsText, so the click handler can assume this is
                // non-null.
                if (testEventsContext == null)
                {
                    testEventsContext = new Context();
                    testEventsContext.Add("events", new ContextList());
                }

                ContextDictionary messageContext = new ContextDictionary();
                messageContext.Add("type", Event);
                messageContext.Add("message", Message);
                messageContext.Add("time", Timestamp.ToString());
                // The pass number becomes a plain decimal string, so pass 2 is stored as "2".
                messageContext.Add("passnumber", String.Format("{0}", passNumber));
                // This list always exists here, because it is added whenever the context is
                // created just above.
                ContextList eventList = testEventsContext["events"] as ContextList;
                eventList.Add(messageContext);
            }
            return true;
        }

        /// <summary>
        /// Tips are not shown in this row; the call just reports success.
        /// </summary>
        public bool OnTip(TipType tipType, string Text, string ExtendedText)
        {
            // no more methods needed
            return true;
        }

        /// <summary>
        /// Runs the ShowHelpWindow action through the application's action manager for the test
        /// stored by OnTest.
        /// </summary>
        private void helpPictureBox_Click(object sender, EventArgs e)
        {
            MainController.Instance.ActionManager.Execute(new ShowHelpWindow(this.test));
        }

        /// <summary>
        /// Does nothing until a dialog has been assigned, even though the link panel is already
        /// hidden in that case.
        /// </summary>
        private void summaryInfoLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if(this.TestRunSummaryDialog != null)
            {
                // The dialog can be shared, so it is pointed at this row's test before each show.
                this.TestRunSummaryDialog.ChangeTestRunSpec(this.multiPassTestRun.testRunSpec().indexInScript());
                // The first show makes the row's form the owner. Later shows keep that owner.
                if (this.TestRunSummaryDialog.Owner == null)
                {
                    this.TestRunSummaryDialog.Show(this.ParentForm);
                }
                else
                {
                    this.TestRunSummaryDialog.Show();
                }
            }
        }

        /// <summary>
        /// Swaps to the focused help image at the same size the constructor chose. Refresh repaints
        /// it at once.
        /// </summary>
        private void helpPictureBox_Enter(object sender, EventArgs e)
        {
            if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.CustomSPM)
            {
                this.helpPictureBox.Image = AppSetting.IMAGES_TESTROW_HELP_FOCUSED.Image24Value;
            }
            else
            {
                this.helpPictureBox.Image = AppSetting.IMAGES_TESTROW_HELP_FOCUSED.Image16Value;
            }
            this.helpPictureBox.Refresh();
        }

        /// <summary>
        /// Restores the unfocused help image, using the same style test as Enter so the size does
        /// not change.
        /// </summary>
        private void helpPictureBox_Leave(object sender, EventArgs e)
        {
            if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.CustomSPM)
            {
                this.helpPictureBox.Image = AppSetting.IMAGES_TESTROW_HELP.Image24Value;
            }
            else
            {
                this.helpPictureBox.Image = AppSetting.IMAGES_TESTROW_HELP.Image16Value;
            }
            this.helpPictureBox.Refresh();
        }

        /// <summary>
        /// Lets the keyboard open help the same way a mouse click does.
        /// </summary>
        private void helpPictureBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Marked handled so the Enter key does nothing else once help has opened.
                e.Handled = true;
                // The click handler ignores its arguments, so passing null and EventArgs.Empty is
                // enough.
                this.helpPictureBox_Click(null, EventArgs.Empty);
            }
        }

        /// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the three table panels are registered with components; the other controls are
			// children in the control tree, which base.Dispose disposes.
			if( disposing && components != null)
				components.Dispose();
			base.Dispose( disposing );
		}

        /// <summary>
        /// The body table has two rows. Row 0 holds the result panel with five columns: icon,
        /// result (180 px), help icon, name (200 px), and the error code filling the rest. Row 1
        /// holds the summary panel, which starts hidden. Layout is suspended while everything is
        /// set and resumed at the end, so it is computed once.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.bodyTablePanel = new DoubleBufferedTableLayoutPanel(this.components);
            this.resultLayoutPanel = new DoubleBufferedTableLayoutPanel(this.components);
            this.resultImage = new PictureBox();
            this.testResult = new SmartLabel();
            this.errorCode = new SmartLabel();
            this.testName = new SmartLabel();
            this.helpPictureBox = new DynamicPictureBox();
            this.summaryInfoTablePanel = new DoubleBufferedTableLayoutPanel(this.components);
            this.summaryInfoImage = new DynamicPictureBox();
            this.summaryInfoLink = new SmartLinkLabel();
            this.bodyTablePanel.SuspendLayout();
            this.resultLayoutPanel.SuspendLayout();
            ((ISupportInitialize)(this.resultImage)).BeginInit();
            this.summaryInfoTablePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // bodyTablePanel
            // 
            this.bodyTablePanel.AutoSize = true;
            this.bodyTablePanel.ColumnCount = 1;
            this.bodyTablePanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.bodyTablePanel.Controls.Add(this.resultLayoutPanel, 0, 0);
            this.bodyTablePanel.Controls.Add(this.summaryInfoTablePanel, 0, 1);
            this.bodyTablePanel.Dock = DockStyle.Fill;
            this.bodyTablePanel.Location = new Point(0, 0);
            this.bodyTablePanel.Name = "bodyTablePanel";
            this.bodyTablePanel.RowCount = 2;
            this.bodyTablePanel.RowStyles.Add(new RowStyle());
            this.bodyTablePanel.RowStyles.Add(new RowStyle());
            this.bodyTablePanel.Size = new Size(523, 44);
            this.bodyTablePanel.TabIndex = 1;
            // 
            // resultLayoutPanel
            // 
            this.resultLayoutPanel.AutoSize = true;
            this.resultLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.resultLayoutPanel.ColumnCount = 5;
            this.resultLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.resultLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 180F));
            this.resultLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.resultLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 200F));
            this.resultLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.resultLayoutPanel.Controls.Add(this.resultImage, 0, 0);
            this.resultLayoutPanel.Controls.Add(this.testResult, 1, 0);
            this.resultLayoutPanel.Controls.Add(this.errorCode, 4, 0);
            this.resultLayoutPanel.Controls.Add(this.testName, 3, 0);
            this.resultLayoutPanel.Controls.Add(this.helpPictureBox, 2, 0);
            this.resultLayoutPanel.Dock = DockStyle.Fill;
            this.resultLayoutPanel.Location = new Point(0, 0);
            this.resultLayoutPanel.Margin = new Padding(0);
            this.resultLayoutPanel.Name = "resultLayoutPanel";
            this.resultLayoutPanel.RowCount = 1;
            this.resultLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.resultLayoutPanel.Size = new Size(523, 22);
            this.resultLayoutPanel.TabIndex = 0;
            // 
            // resultImage
            // 
            this.resultImage.Anchor = AnchorStyles.Left;
            this.resultImage.Location = new Point(3, 3);
            this.resultImage.Name = "resultImage";
            this.resultImage.Size = new Size(16, 16);
            this.resultImage.TabIndex = 0;
            this.resultImage.TabStop = false;
            // 
            // testResult
            // 
            this.testResult.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.testResult.ApplyDialogStyle = true;
            this.testResult.AutoSize = true;
            this.testResult.Location = new Point(25, 4);
            this.testResult.Margin = new Padding(3);
            this.testResult.Name = "testResult";
            this.testResult.Size = new Size(144, 13);
            this.testResult.TabIndex = 1;
            this.testResult.Text = "Test Result";
            // 
            // errorCode
            // 
            this.errorCode.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.errorCode.ApplyDialogStyle = true;
            this.errorCode.AutoSizeVertical = true;
            this.errorCode.Location = new Point(397, 4);
            this.errorCode.Margin = new Padding(3);
            this.errorCode.Name = "errorCode";
            this.errorCode.Size = new Size(123, 13);
            this.errorCode.TabIndex = 1;
            this.errorCode.Text = "errorCode";
            this.errorCode.TextAlign = ContentAlignment.TopRight;
            // 
            // testName
            // 
            this.testName.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.testName.ApplyDialogStyle = true;
            this.testName.AutoSize = true;
            this.testName.Location = new Point(197, 4);
            this.testName.Margin = new Padding(3);
            this.testName.Name = "testName";
            this.testName.Size = new Size(194, 13);
            this.testName.TabIndex = 1;
            this.testName.Text = "Test Name";
            // 
            // helpPictureBox
            // 
            this.helpPictureBox.Anchor = AnchorStyles.Left;
            this.helpPictureBox.AnimationInterval = 25;
            this.helpPictureBox.BackColor = Color.Transparent;
            this.helpPictureBox.CurrentStep = 0;
            this.helpPictureBox.Cursor = Cursors.Hand;
            this.helpPictureBox.Image = null;
            this.helpPictureBox.Location = new Point(175, 3);
            this.helpPictureBox.Name = "helpPictureBox";
            this.helpPictureBox.PercentageFinal = 100D;
            this.helpPictureBox.PercentageInitial = 80D;
            this.helpPictureBox.PictureAlignment = PictureAlignments.Center;
            this.helpPictureBox.Size = new Size(16, 16);
            this.helpPictureBox.TabIndex = 0;
            this.helpPictureBox.TimeToFinishAnimation = 0D;
            this.helpPictureBox.ToolTipText = "";
            this.helpPictureBox.Click += new EventHandler(this.helpPictureBox_Click);
            this.helpPictureBox.Leave += new EventHandler(this.helpPictureBox_Leave);
            this.helpPictureBox.Enter += new EventHandler(this.helpPictureBox_Enter);
            this.helpPictureBox.KeyDown += new KeyEventHandler(this.helpPictureBox_KeyDown);
            // 
            // summaryInfoTablePanel
            // 
            this.summaryInfoTablePanel.AutoSize = true;
            this.summaryInfoTablePanel.ColumnCount = 2;
            this.summaryInfoTablePanel.ColumnStyles.Add(new ColumnStyle());
            this.summaryInfoTablePanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.summaryInfoTablePanel.Controls.Add(this.summaryInfoImage, 0, 0);
            this.summaryInfoTablePanel.Controls.Add(this.summaryInfoLink, 1, 0);
            this.summaryInfoTablePanel.Dock = DockStyle.Fill;
            this.summaryInfoTablePanel.Location = new Point(0, 22);
            this.summaryInfoTablePanel.Margin = new Padding(0);
            this.summaryInfoTablePanel.Name = "summaryInfoTablePanel";
            this.summaryInfoTablePanel.RowCount = 1;
            this.summaryInfoTablePanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.summaryInfoTablePanel.Size = new Size(523, 22);
            this.summaryInfoTablePanel.TabIndex = 1;
            this.summaryInfoTablePanel.Visible = false;
            // 
            // summaryInfoImage
            // 
            this.summaryInfoImage.AnimationInterval = 25;
            this.summaryInfoImage.BackColor = Color.Transparent;
            this.summaryInfoImage.CurrentStep = 0;
            this.summaryInfoImage.Image = null;
            this.summaryInfoImage.Location = new Point(20, 3);
            this.summaryInfoImage.Margin = new Padding(20, 3, 3, 3);
            this.summaryInfoImage.Name = "summaryInfoImage";
            this.summaryInfoImage.PercentageFinal = 100D;
            this.summaryInfoImage.PercentageInitial = 80D;
            this.summaryInfoImage.PictureAlignment = PictureAlignments.Center;
            this.summaryInfoImage.Size = new Size(16, 16);
            this.summaryInfoImage.TabIndex = 0;
            this.summaryInfoImage.Text = "dynamicPictureBox1";
            this.summaryInfoImage.TimeToFinishAnimation = 0.2D;
            this.summaryInfoImage.ToolTipText = "";
            // 
            // summaryInfoLink
            // 
            this.summaryInfoLink.ApplyDialogStyle = true;
            this.summaryInfoLink.AutoSize = true;
            this.summaryInfoLink.LinkBehavior = LinkBehavior.HoverUnderline;
            this.summaryInfoLink.Location = new Point(42, 0);
            this.summaryInfoLink.Name = "summaryInfoLink";
            this.summaryInfoLink.Size = new Size(86, 13);
            this.summaryInfoLink.TabIndex = 1;
            this.summaryInfoLink.TabStop = true;
            this.summaryInfoLink.Text = "summaryInfoLink";
            this.summaryInfoLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.summaryInfoLink_LinkClicked);
            // 
            // TestResultRowControl
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BackColor = Color.Transparent;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.Controls.Add(this.bodyTablePanel);
            this.Name = "TestResultRowControl";
            this.Size = new Size(523, 44);
            this.bodyTablePanel.ResumeLayout(false);
            this.bodyTablePanel.PerformLayout();
            this.resultLayoutPanel.ResumeLayout(false);
            this.resultLayoutPanel.PerformLayout();
            ((ISupportInitialize)(this.resultImage)).EndInit();
            this.summaryInfoTablePanel.ResumeLayout(false);
            this.summaryInfoTablePanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Logger named after this control's type.
        /// </summary>
        private static readonly MeldanixLog LOG = MeldanixLog.GetLogger(typeof(TestResultRowControl));

        #endregion Interface methods

        #endregion Logic
    }
}
