/*
 * Shows the live state of one test run in a WinForms row: the test name, a status message and
 * icon, a progress bar with a percentage, and, for runs of more than one pass, a pass counter and
 * a link to a summary dialog. The private constructor builds the controls and subscribes a
 * TestRunObserverWrapper to the TestRunSpec. The public constructors then choose either
 * alternating row colours or a background image, which OnPaint draws. HandleTestChange receives
 * run events and sends them to the ThreadSafe methods, which marshal onto the UI thread before
 * touching controls. Dispose detaches the handler from the wrapper.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using PelviMex.Actions;
using meldanix.controllers;
using meldanix.controllers.actions.utility;
using meldanix.helpers.externalinterfaces;
using meldanix.models.engine;
using meldanix.models.script;
using meldanix.views;
using meldanix.models.properties;
using meldanix.views.custom.controls;
using meldanix.views.custom.utilities;
using meldanix.views.pages.testing.scriptrunning;
using asapi;
using meldanix.models.test;

namespace formsview.views.pages.testing.scriptrunning.lttlite {
	/// <summary>
	/// Implements ITestNameHolder through TestName, which reads and writes the name label's text
	/// directly.
	/// </summary>
	internal class LttLiteTestRunRow : UserControl, ITestNameHolder {
		
		/// <summary>
		/// Set only by the AlternateRow constructor; the image constructor leaves it null, so
		/// OnPaint then paints only the image, or nothing if that image is null.
		/// </summary>
		private Color? BackPaintColor = null;

		/// <summary>
		/// The ScrollableControl that will be scrolled when this TestRunRow is changed.
		/// </summary>
		private ScrollableControl scrollingParent = null;
		/// <summary>
		/// Gets or Sets the scrolling window that contains the display.  Allows for an automatic scroll of a test is changed.
		/// </summary>
		public ScrollableControl ScrollingParent {
			// When this is not null, every progress message update scrolls this row into view
			// within it.
			get { return scrollingParent; }
			set { scrollingParent = value; }
		}

		/// <summary>
		/// The dialog that will be opened/closed when the info box is selected.
		/// </summary>
		private TestRunSummaryDialog testRunSummaryDialog = null;
		/// <summary>
		/// Gets or Sets the dialog that will be opened/closed at the direction of the info box being selected.
		/// </summary>
		public TestRunSummaryDialog TestRunSummaryDialog {
			// While this is null, the summary image and link stay hidden even on multi-pass runs.
			get { return testRunSummaryDialog; }
			set { testRunSummaryDialog = value; }
		}

		private TestRunSpec testRunSpec = null;

		private TestRunObserverWrapper testObserverWrapper;

		/// <summary>
		/// Progress information events are shown only while this is true.
		/// </summary>
		private bool hasParallelTests = false;
		public bool HasParallelTests {
			get { return this.hasParallelTests; }
			set { this.hasParallelTests = value; }
		}

		/// <summary>
		/// Gets or Sets the displayed test name.
		/// </summary>
		public string TestName {
			get { return testNameLabel.Text; }
			set { testNameLabel.Text = value; }
		}

		/// <summary>
		/// passes is the total run count, and currentpass counts the TEST_RUN_STARTED events seen
		/// so far; both feed the loop count text on the passes label.
		/// </summary>
		private uint passes = 0;
		private uint currentpass = 0;

		/// <summary>
		/// If this TestRunRow's container has alternating row colors.
		/// </summary>
		private bool altRow = false;

		private Image backgroundImage = null;

		/// <summary>
		/// InitializeComponent must run first, because every following line sets a control it
		/// creates.
		/// </summary>
		private LttLiteTestRunRow(TestRunSpec testRunSpec, uint Passes) {
			InitializeComponent();
			this.testRunSpec = testRunSpec;
			this.passes = Passes;

			helpImage.Image = ImageManagerFactory.GetImage16("help_sq");
			helpImage.ToolTipText = testRunSpec.test().localizedDescription() + "\r\n" + MeldanixLocalization.GetString("TestResultsPage.nextStepToolTip");
			testNameLabel.Text = testRunSpec.test().localizedName();
			progressBar.ForeColor = AppSetting.COLOR_TESTROW_PROGRESSBAR_FORECOLOR.ColorValue;
			progressMessageLabel.Text = MeldanixLocalization.GetString("TestRunningPage.queued");
			this.progressImage.Image = AppSetting.IMAGES_TESTRESULT_NA.Image16Value;

			testObserverWrapper = new TestRunObserverWrapper();
			testObserverWrapper.OnTestStateChanged += new meldanix.models.scriptlet.external.TestRunObserverEventHandlerDelegate(HandleTestChange);
			// From here on, run events from the spec arrive through the wrapper into
			// HandleTestChange.
			testRunSpec.registerTestRunObserver(testObserverWrapper);
			// The summary image and link get their content here but stay invisible until a
			// progress message update finds a summary dialog set.
			if (passes > 1) {
				this.summaryInfoImage.Image = ImageManagerFactory.GetImage16("arrow_right");
				this.summaryInfoLink.Text = MeldanixLocalization.GetString("TestResultsPage.summaryInformation");
			}
		}

		/// <summary>
		/// Constructor for LttLiteTestRunRow.
		/// </summary>
		/// <param name="testRunSpec">The TestRunSpec to hold.</param>
		/// <param name="Passes">The number of passes.  </param>
		/// <param name="AlternateRow">Whether (true) or not (false) this TestRunRow is a child of a container that displays alternating row colors.</param>
		public LttLiteTestRunRow(TestRunSpec testRunSpec, uint Passes, bool AlternateRow)
			: this(testRunSpec, Passes){
			// altRow is kept so OnPaint can outline alternate rows in high contrast mode.
			altRow = AlternateRow;
			if (AlternateRow) {
				BackPaintColor = AppSetting.COLOR_TESTROW_BACKCOLOR_ALT.ColorValue;
				this.ForeColor = AppSetting.COLOR_TESTROW_FORECOLOR_TEXT_ALT.ColorValue;
			}
			else {
				BackPaintColor = AppSetting.COLOR_TESTROW_BACKCOLOR.ColorValue;
				this.ForeColor = AppSetting.COLOR_TESTROW_FORECOLOR_TEXT.ColorValue;
			}
		}

		/// <summary>
		/// Constructor for LttLiteTestRunRow.
		/// </summary>
		/// <param name="testRunSpec">The TestRunSpec to hold.</param>
		/// <param name="Passes">The number of passes.  </param>
		/// <param name="backgroundImage">The background Image to use.</param>
		public LttLiteTestRunRow(TestRunSpec testRunSpec, uint Passes, Image backgroundImage)
			: this(testRunSpec, Passes) {
			this.backgroundImage = backgroundImage;
		}

		protected override void OnPaint(PaintEventArgs e) {
			if (backgroundImage != null) {
				// The image is stretched to the row width but keeps its own height.
				e.Graphics.DrawImage(backgroundImage, 0, 0, this.Width, backgroundImage.Height);
			}
			else if (BackPaintColor != null) {
				// Shrinking the rectangle by one pixel keeps the right and bottom edges of the
				// path inside the client area, so the outline is not clipped.
				Rectangle rect = this.ClientRectangle;
				rect.Width -= 1;
				rect.Height -= 1;
				System.Drawing.Drawing2D.GraphicsPath path = meldanix.views.custom.utilities.GraphicsUtility.RoundACorner(rect, 4, meldanix.views.custom.utilities.GraphicsUtility.CurveType.TopLeft | meldanix.views.custom.utilities.GraphicsUtility.CurveType.TopRight | meldanix.views.custom.utilities.GraphicsUtility.CurveType.BottomLeft | meldanix.views.custom.utilities.GraphicsUtility.CurveType.BottomRight);
				// In high contrast the configured colour is ignored and the system control colour
				// is used; only alternate rows get an outline.
				if (SystemInformation.HighContrast) {
					e.Graphics.FillPath(SystemBrushes.Control, path);
					if(altRow)
						e.Graphics.DrawPath(SystemPens.ControlText, path);
				}
				else {
					e.Graphics.FillPath(new SolidBrush(BackPaintColor.Value), path);
				}
			}
			// The base call comes last so that Paint handlers draw on top of the background.
			base.OnPaint(e);
		}

		#region External Implementation
		/// <summary>
		/// Handles a TestStateChangedEvent from an external source
		/// </summary>
		/// <param name="source">A reference to the object raising the event.</param>
		/// <param name="args">TestStateChangedEventArgs object.</param>
		public void HandleTestChange(object source, TestStateArgsInterface args) {
			LOG.Info("On HandleTestChange from TestRunRow");
            // Each event type is checked by a separate if, so a type that matches none of them is
            // ignored.
            TestRunInfo tri = args.TestRunInfo;
			if (args.Type == TestRunEventType.TEST_RUN_STARTED) {
				// A new pass resets the bar to 0 and passes true as args[3], which gives the
				// passes label its in-progress style.
				this.currentpass++;
				ThreadSafeUpdateProgressPercentage(new object[] { 0 });
				ThreadSafeUpdateProgressMessage(new object[] { MeldanixLocalization.GetString("TestRunningPage.running"), TestResultUtility.GetColorFromTestResult(tri.result()), TestResultUtility.GetImage16FromTestResult(tri.result()), true });
				ThreadSafeSetProgressVisibility(true);
			}
			// Finished, cancelled and paused runs all show the result's name and hide the bar;
			// false as args[3] returns the passes label to its regular style.
			if (args.Type == TestRunEventType.TEST_RUN_FINISHED || args.Type == TestRunEventType.TEST_RUN_CANCELLED || args.Type == TestRunEventType.TEST_RUN_PAUSED) {
				ThreadSafeUpdateProgressMessage(new object[] { tri.result().localizedName(), TestResultUtility.GetColorFromTestResult(tri.result()), TestResultUtility.GetImage16FromTestResult(tri.result()), false });
				ThreadSafeSetProgressVisibility(false);
			}
			if (args.Type == TestRunEventType.TEST_RUN_PERCENT_COMPLETE) {
				LOG.Info("On handling test percent complete for " + testRunSpec.test().localizedName() + " with " + tri.percentComplete());
				ThreadSafeUpdateProgressPercentage(new object[] { tri.percentComplete() });
			}
			// Progress information replaces the status message only for rows with parallel tests.
			if (args.Type == TestRunEventType.TEST_RUN_PROGRESS_INFORMATION_EVENT && HasParallelTests) {
				ThreadSafeUpdateProgressMessage(new object[] { tri.progressInformation(), TestResultUtility.GetColorFromTestResult(tri.result()), TestResultUtility.GetImage16FromTestResult(tri.result()), true });
			}
		}

		/// <summary>
		/// Thread safe method to update the progress message label. MUST be called from the main view thread.
		/// </summary>
		/// <param name="args">An array of the different arguments, for more info see AsyncInvokeDelegate.
		///  args[0] - String -> new step name
		///  args[1] - Color -> text color
		///  args[2] - Image -> icon image for result type
		///  args[3] - Bool -> is the test process still running?
		/// </param>
		public void ThreadSafeUpdateProgressMessage(object[] args) {
			if (InvokeRequired) {
				// args is wrapped in a new array so that Invoke passes it as the single object[]
				// parameter instead of spreading its items over the parameter list. The call
				// blocks until the UI thread has run the method.
				Invoke(new AsyncInvokeDelegate(this.ThreadSafeUpdateProgressMessage), new object[] { args });
			}
			else {
				MainController.Instance.AssertIsMainUIThread();
				if (scrollingParent != null) {
					LOG.Debug("ThreadSafeUpdateProgressMessage triggered scroll: " + testRunSpec.test().guid() + ": " + testRunSpec.device().name());
					MouseHook.ScrollControlIntoView(scrollingParent, this);
				}
				// If args[0] is not a string, the label text becomes null; the (Color) cast on the
				// next line throws if args[1] is not a Color.
				progressMessageLabel.Text = args[0] as string;
				progressMessageLabel.SmartColor = (Color)args[1];
				progressMessageLabel.SmartFont = new SmartFont(SmartFontStyle.Bold);
				progressImage.Image = args[2] as Image;
				// The multi-pass panel is shown only when passes is more than 1, and the summary
				// controls also need a dialog.
				if (passes > 1) {
					this.multiPassLayoutPanel.Visible = true;
					if (testRunSummaryDialog != null) {
						this.summaryInfoImage.Visible = this.summaryInfoLink.Visible = true;
					}
					// For example, on the third start of a five-pass run, the format gets
					// currentpass 3 and passes 5.
					this.PassesLabel.Text = string.Format(MeldanixLocalization.GetString("TestRunningPage.loopCount"), currentpass, passes);
					if ((bool)args[3]) {//test process is running?
						PassesLabel.SmartColor = AppSetting.COLORS_TESTRESULT_TESTINGINPROGRESS.ColorValue;
						PassesLabel.SmartFont = new SmartFont(SmartFontStyle.Bold);
					}
					else {
						PassesLabel.SmartColor = AppSetting.COLORS_TESTRESULT_NA.ColorValue;
						PassesLabel.SmartFont = new SmartFont(SmartFontStyle.Regular);
					}
				}
			}
		}

		/// <summary>
		/// Thread safe method to set if the progress bar and label are visible. MUST be called from the main view thread.
		/// </summary>
		/// <param name="value">Boolean indicating if progress is visible</param>
		public void ThreadSafeSetProgressVisibility(bool value) {
			if (InvokeRequired) {
				// Unlike the other two methods, this one uses Action<bool>, because it takes a
				// single bool rather than an object array.
				Invoke(new Action<bool>(this.ThreadSafeSetProgressVisibility), new object[] { value });
			}
			else {
				this.progressBar.Visible = value;
				this.percentageLabel.Visible = value;
			}
		}

		/// <summary>
		/// Thread safe method to update the progress bar and label. MUST be called from the main view thread.
		/// </summary>
		/// <param name="args">
		///  args[0] - Int32 -> new percentage for progress
		/// </param>
		public void ThreadSafeUpdateProgressPercentage(object[] args) {
			if (InvokeRequired) {
				Invoke(new AsyncInvokeDelegate(this.ThreadSafeUpdateProgressPercentage), new object[] { args });
			}
			else {
				MainController.Instance.AssertIsMainUIThread();
				// Convert.ToInt32 accepts the boxed numeric from percentComplete or the 0 passed
				// on a run start; the label shows the raw value, so 42 becomes "42%".
				progressBar.Value = Convert.ToInt32(Convert.ToInt32(args[0]));
				this.percentageLabel.Text = args[0] + "%";
			}
		}
		#endregion


		#region DialogBox Handling
		/// <summary>
		/// The summary image and the summary link both trigger this handler. It points the shared
		/// dialog at this row's spec by its index in the script.
		/// </summary>
		private void summaryInfo_Click(object sender, EventArgs e) {
			if (TestRunSummaryDialog != null) {
				TestRunSummaryDialog.ChangeTestRunSpec(testRunSpec.indexInScript());
				// On the first show, the parent form becomes the owner; later shows keep the owner
				// that is already set.
				if (TestRunSummaryDialog.Owner == null) {
					TestRunSummaryDialog.Show(ParentForm);
				}
				else {
					TestRunSummaryDialog.Show();
				}
			}
		}

		#endregion

		/// <summary>
		/// Opens help for this row's test through the action manager.
		/// </summary>
		private void helpImage_Click(object sender, EventArgs e) {
			MainController.Instance.ActionManager.Execute(new ShowHelpWindow(testRunSpec.test()));
		}

		#region designer-generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			// Removing the handler stops later run events from reaching a disposed row. Delegate
			// removal compares target and method, so a newly built delegate matches the one that
			// was added.
			if (disposing && (testObserverWrapper != null)) {
				testObserverWrapper.OnTestStateChanged -= new meldanix.models.scriptlet.external.TestRunObserverEventHandlerDelegate(HandleTestChange);
			}
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.bodyTableLayoutPanel = new DoubleBufferedTableLayoutPanel(this.components);
			this.testRunningLayoutPanel = new DoubleBufferedTableLayoutPanel(this.components);
			this.progressImage = new System.Windows.Forms.PictureBox();
			this.progressMessageLabel = new SmartLabel();
			this.progressBar = new SmartProgressBar();
			this.percentageLabel = new SmartLabel();
			this.testNameLabel = new SmartLabel();
			this.helpImage = new DynamicPictureBox();
			this.multiPassLayoutPanel = new DoubleBufferedTableLayoutPanel(this.components);
			this.PassesLabel = new SmartLabel();
			this.summaryInfoImage = new System.Windows.Forms.PictureBox();
			this.summaryInfoLink = new SmartLinkLabel();
			this.bodyTableLayoutPanel.SuspendLayout();
			this.testRunningLayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.progressImage)).BeginInit();
			this.multiPassLayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.summaryInfoImage)).BeginInit();
			this.SuspendLayout();
			// 
			// bodyTableLayoutPanel
			// 
			this.bodyTableLayoutPanel.AutoSize = true;
			this.bodyTableLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.bodyTableLayoutPanel.ColumnCount = 1;
			this.bodyTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.bodyTableLayoutPanel.Controls.Add(this.testRunningLayoutPanel, 0, 0);
			this.bodyTableLayoutPanel.Controls.Add(this.multiPassLayoutPanel, 0, 1);
			this.bodyTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.bodyTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
			this.bodyTableLayoutPanel.Name = "bodyTableLayoutPanel";
			this.bodyTableLayoutPanel.Padding = new System.Windows.Forms.Padding(10, 2, 10, 2);
			this.bodyTableLayoutPanel.RowCount = 2;
			this.bodyTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.bodyTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.bodyTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.bodyTableLayoutPanel.Size = new System.Drawing.Size(641, 48);
			this.bodyTableLayoutPanel.TabIndex = 1;
			// 
			// testRunningLayoutPanel
			// 
			this.testRunningLayoutPanel.AutoSize = true;
			this.testRunningLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.testRunningLayoutPanel.ColumnCount = 6;
			this.testRunningLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.testRunningLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.testRunningLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.testRunningLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.testRunningLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.testRunningLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.testRunningLayoutPanel.Controls.Add(this.progressImage, 0, 0);
			this.testRunningLayoutPanel.Controls.Add(this.progressMessageLabel, 1, 0);
			this.testRunningLayoutPanel.Controls.Add(this.progressBar, 5, 0);
			this.testRunningLayoutPanel.Controls.Add(this.percentageLabel, 4, 0);
			this.testRunningLayoutPanel.Controls.Add(this.testNameLabel, 3, 0);
			this.testRunningLayoutPanel.Controls.Add(this.helpImage, 2, 0);
			this.testRunningLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.testRunningLayoutPanel.Location = new System.Drawing.Point(10, 2);
			this.testRunningLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
			this.testRunningLayoutPanel.Name = "testRunningLayoutPanel";
			this.testRunningLayoutPanel.RowCount = 1;
			this.testRunningLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.testRunningLayoutPanel.Size = new System.Drawing.Size(621, 22);
			this.testRunningLayoutPanel.TabIndex = 0;
			// 
			// progressImage
			// 
			this.progressImage.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.progressImage.Location = new System.Drawing.Point(3, 3);
			this.progressImage.Name = "progressImage";
			this.progressImage.Size = new System.Drawing.Size(16, 16);
			this.progressImage.TabIndex = 4;
			this.progressImage.TabStop = false;
			// 
			// progressMessageLabel
			// 
			this.progressMessageLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.progressMessageLabel.ApplyDialogStyle = true;
			this.progressMessageLabel.AutoSizeVertical = true;
			this.progressMessageLabel.Location = new System.Drawing.Point(25, 4);
			this.progressMessageLabel.Name = "progressMessageLabel";
			this.progressMessageLabel.Size = new System.Drawing.Size(200, 13);
			this.progressMessageLabel.SmartColor = System.Drawing.Color.Empty;
			this.progressMessageLabel.TabIndex = 1;
			this.progressMessageLabel.Text = "Test Status";
			this.progressMessageLabel.HighContrastAccessible = true;
			this.progressMessageLabel.UseMnemonic = false;
			// 
			// progressBar
			// 
			this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.progressBar.Location = new System.Drawing.Point(493, 3);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(125, 14);
			this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Blocks;
			this.progressBar.TabIndex = 2;
			this.progressBar.Visible = false;
			// 
			// percentageLabel
			// 
			this.percentageLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.percentageLabel.ApplyDialogStyle = true;
			this.percentageLabel.AutoSize = true;
			this.percentageLabel.Location = new System.Drawing.Point(466, 0);
			this.percentageLabel.Name = "percentageLabel";
			this.percentageLabel.Size = new System.Drawing.Size(21, 13);
			this.percentageLabel.SmartColor = System.Drawing.Color.Empty;
			this.percentageLabel.TabIndex = 3;
			this.percentageLabel.Text = "0%";
			this.percentageLabel.UseMnemonic = false;
			this.percentageLabel.HighContrastAccessible = true;
			this.percentageLabel.Visible = false;
			// 
			// testNameLabel
			// 
			this.testNameLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.testNameLabel.ApplyDialogStyle = true;
			this.testNameLabel.AutoSizeVertical = true;
			this.testNameLabel.Location = new System.Drawing.Point(251, 4);
			this.testNameLabel.Name = "testNameLabel";
			this.testNameLabel.Size = new System.Drawing.Size(209, 13);
			this.testNameLabel.SmartColor = System.Drawing.Color.Empty;
			this.testNameLabel.TabIndex = 0;
			this.testNameLabel.Text = "Test Name";
			this.testNameLabel.UseMnemonic = false;
			this.testNameLabel.HighContrastAccessible = true;
			// 
			// helpImage
			// 
			this.helpImage.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.helpImage.AnimationInterval = 5000;
			this.helpImage.BackColor = System.Drawing.Color.Transparent;
			this.helpImage.CurrentStep = 0;
			this.helpImage.Cursor = System.Windows.Forms.Cursors.Hand;
			this.helpImage.Image = null;
			this.helpImage.Location = new System.Drawing.Point(231, 3);
			this.helpImage.Name = "helpImage";
			this.helpImage.PercentageFinal = 100D;
			this.helpImage.PercentageInitial = 100D;
			this.helpImage.PictureAlignment = PictureAlignments.Middle;
			this.helpImage.Size = new System.Drawing.Size(14, 16);
			this.helpImage.TabIndex = 4;
			this.helpImage.TabStop = false;
			this.helpImage.TimeToFinishAnimation = 5D;
			this.helpImage.ToolTipText = "";
			this.helpImage.Click += new System.EventHandler(this.helpImage_Click);
			// 
			// multiPassLayoutPanel
			// 
			this.multiPassLayoutPanel.AutoSize = true;
			this.multiPassLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.multiPassLayoutPanel.ColumnCount = 3;
			this.multiPassLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.multiPassLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
			this.multiPassLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.multiPassLayoutPanel.Controls.Add(this.PassesLabel, 0, 0);
			this.multiPassLayoutPanel.Controls.Add(this.summaryInfoImage, 1, 0);
			this.multiPassLayoutPanel.Controls.Add(this.summaryInfoLink, 2, 0);
			this.multiPassLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.multiPassLayoutPanel.Location = new System.Drawing.Point(10, 24);
			this.multiPassLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
			this.multiPassLayoutPanel.Name = "multiPassLayoutPanel";
			this.multiPassLayoutPanel.RowCount = 1;
			this.multiPassLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.multiPassLayoutPanel.Size = new System.Drawing.Size(621, 22);
			this.multiPassLayoutPanel.TabIndex = 2;
			this.multiPassLayoutPanel.Visible = false;
			// 
			// PassesLabel
			// 
			this.PassesLabel.ApplyDialogStyle = true;
			this.PassesLabel.AutoSize = true;
			this.PassesLabel.Location = new System.Drawing.Point(3, 3);
			this.PassesLabel.Margin = new System.Windows.Forms.Padding(3);
			this.PassesLabel.Name = "PassesLabel";
			this.PassesLabel.Size = new System.Drawing.Size(67, 13);
			this.PassesLabel.SmartColor = System.Drawing.Color.Empty;
			this.PassesLabel.TabIndex = 1;
			this.PassesLabel.Text = "PassesLabel";
			this.PassesLabel.HighContrastAccessible = true;
			this.PassesLabel.UseMnemonic = false;
			// 
			// summaryInfoImage
			// 
			this.summaryInfoImage.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.summaryInfoImage.Cursor = System.Windows.Forms.Cursors.Hand;
			this.summaryInfoImage.Location = new System.Drawing.Point(94, 3);
			this.summaryInfoImage.Name = "summaryInfoImage";
			this.summaryInfoImage.Size = new System.Drawing.Size(16, 16);
			this.summaryInfoImage.TabIndex = 2;
			this.summaryInfoImage.TabStop = false;
			this.summaryInfoImage.Visible = false;
			this.summaryInfoImage.Click += new System.EventHandler(this.summaryInfo_Click);
			// 
			// summaryInfoLink
			// 
			this.summaryInfoLink.Action = null;
			this.summaryInfoLink.ApplyDialogStyle = true;
			this.summaryInfoLink.AutoSize = true;
			this.summaryInfoLink.HighContrastAccessible = false;
			this.summaryInfoLink.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.summaryInfoLink.Location = new System.Drawing.Point(116, 3);
			this.summaryInfoLink.Margin = new System.Windows.Forms.Padding(3);
			this.summaryInfoLink.Name = "summaryInfoLink";
			this.summaryInfoLink.Size = new System.Drawing.Size(86, 13);
			this.summaryInfoLink.SmartColor = System.Drawing.Color.Empty;
			this.summaryInfoLink.TabIndex = 3;
			this.summaryInfoLink.TabStop = true;
			this.summaryInfoLink.Text = "summaryInfoLink";
			this.summaryInfoLink.Visible = false;
			this.summaryInfoLink.Click += new System.EventHandler(this.summaryInfo_Click);
			// 
			// LttLiteTestRunRow
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.AutoSize = true;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.bodyTableLayoutPanel);
			this.MinimumSize = new System.Drawing.Size(0, 20);
			this.Name = "LttLiteTestRunRow";
			this.Size = new System.Drawing.Size(641, 48);
			this.bodyTableLayoutPanel.ResumeLayout(false);
			this.bodyTableLayoutPanel.PerformLayout();
			this.testRunningLayoutPanel.ResumeLayout(false);
			this.testRunningLayoutPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.progressImage)).EndInit();
			this.multiPassLayoutPanel.ResumeLayout(false);
			this.multiPassLayoutPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.summaryInfoImage)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private DoubleBufferedTableLayoutPanel bodyTableLayoutPanel;
		private SmartLabel testNameLabel;
		private SmartLabel progressMessageLabel;
		private SmartProgressBar progressBar;
		private SmartLabel percentageLabel;
		private System.Windows.Forms.PictureBox progressImage;
		private DoubleBufferedTableLayoutPanel testRunningLayoutPanel;
		private DoubleBufferedTableLayoutPanel multiPassLayoutPanel;
		private SmartLabel PassesLabel;
		private System.Windows.Forms.PictureBox summaryInfoImage;
		private System.ComponentModel.IContainer components;
		private SmartLinkLabel summaryInfoLink;
		#endregion

		/// <summary>
		/// A single logger, shared by all rows.
		/// </summary>
		private static MeldanixLog LOG = MeldanixLog.GetLogger(typeof(LttLiteTestRunRow));
		private DynamicPictureBox helpImage;
    }
}
