using System;
using System.Drawing;
using System.Windows.Forms;
using asapi;
using meldanix.helpers.externalinterfaces;
using meldanix.models.engine;
using meldanix.models.properties;
using meldanix.models.script;
using meldanix.models.scriptlet.external;
using meldanix.models.test;
using meldanix.views.custom.controls;
using meldanix.views.custom.utilities;
using meldanix.views.pages.testing.scriptrunning;
using System.Diagnostics.CodeAnalysis;
using meldanix.views;

namespace formsview.views.pages.testing.scriptrunning {

	/// <summary>
	/// This control is the piece displayed in the BasicTestExecution's TestsPanel.  One of these gets
	/// created for each TestRunSpec, and the user can used them to see what the progress of a test
	/// run is.
	/// 
	/// Part of this class retain some state regarding the device it is tethered to, so I don't think
	/// this control can be reused.
	/// </summary>
	internal partial class TestRunRow : UserControl, ITestNameHolder
	{
		private static MeldanixLog LOG = MeldanixLog.GetLogger(typeof(TestRunRow));

		private TestRunSpec testRunSpec;
		private TestRunObserverWrapper testObserverWrapper;

		private ScrollableControl scrollingParent;
		public ScrollableControl ScrollingParent
		{
			get { return scrollingParent; }
			set { scrollingParent = value; }
		}

		/// <summary>
		/// This row never disposes the dialog assigned here.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1001:TypesThatOwnDisposableFieldsShouldBeDisposable")]
		private TestRunSummaryDialog testRunSummaryDialog = null;
		public TestRunSummaryDialog TestRunSummaryDialog
		{
			get {return testRunSummaryDialog;}
			set {testRunSummaryDialog = value;}
		}

		bool hasParallelTests = false;
		public bool HasParallelTests
		{
			get { return hasParallelTests; }
			set { hasParallelTests = value; }
		}

		private uint passes;
		private uint currentpass;

		public string TestName
		{
			get { return this.testNameLabel.Text; }
			set { this.testNameLabel.Text = value; }
		}


		/// <summary>
		/// TestRunRow constructor. To be added to the Test Panel in BasicTestExecution
		/// </summary>
		/// <param name="testRunSpec"></param>
		/// <param name="Passes"></param>
		private TestRunRow(TestRunSpec testRunSpec, uint Passes)
		{
			InitializeComponent();

			this.testRunSpec = testRunSpec;
			passes = Passes;

			//Set up the labels
			testNameLabel.Text = testRunSpec.test().localizedName();

			this.progressBar.ForeColor = meldanix.models.properties.AppSetting.COLOR_TESTROW_PROGRESSBAR_FORECOLOR.ColorValue;
			progressMessageLabel.Text = MeldanixLocalization.GetString("TestRunningPage.queued");
			progressImage.Image = AppSetting.IMAGES_TESTRESULT_NA.Image16Value;

			//Register the test observer interface
			testObserverWrapper = new TestRunObserverWrapper();
			testObserverWrapper.OnTestStateChanged += new TestRunObserverEventHandlerDelegate(HandleTestChange);
			// The handler is attached before registering, so the first event raised after
			// registration already reaches HandleTestChange. Events may come from other threads
			// from here on.
			testRunSpec.registerTestRunObserver(testObserverWrapper);

			// Only a multi-pass row gets the summary image and link text. A single pass never
			// shows them.
			if (passes > 1)
			{
				summaryInfoImage.Image = ImageManagerBase<Image, ImageManagerFactory>.GetImage16("arrow_right");
				summaryInfoLink.Text = MeldanixLocalization.GetString("TestResultsPage.summaryInformation");
			}
		}

		public TestRunRow(TestRunSpec testRunSpec, uint Passes, bool AlternateRow) : this(testRunSpec, Passes)
		{

			if(AlternateRow)
			{
				this.BackColor = meldanix.models.properties.AppSetting.COLOR_TESTROW_BACKCOLOR_ALT.ColorValue;
				this.ForeColor = meldanix.models.properties.AppSetting.COLOR_TESTROW_FORECOLOR_TEXT_ALT.ColorValue;
			}
			else
			{
				this.BackColor = meldanix.models.properties.AppSetting.COLOR_TESTROW_BACKCOLOR.ColorValue;
				this.ForeColor = meldanix.models.properties.AppSetting.COLOR_TESTROW_FORECOLOR_TEXT.ColorValue;
			}
		}

		public TestRunRow(TestRunSpec testRunSpec, uint Passes, Image backgroundImage) : this(testRunSpec, Passes)
		{
			this.BackgroundImage = backgroundImage;
		}

		/// <summary>
		/// This function handles any state change related to the tests.  It updates the text
		/// for the TestRunRow to be the message that the test generates.
		/// </summary>
		/// <param name="source"></param>
		/// <param name="args"></param>
		public void HandleTestChange(object source, TestStateArgsInterface args)
		{
			LOG.Info("On HandleTestChange from TestRunRow");
			TestRunInfo info = args.TestRunInfo;

			if (args.Type == TestRunEventType.TEST_STARTED_EVENT)
			{
				// This counts start events, so it is the number of the pass now running. With
				// passes = 5, the third start fills loopCount with 3 and 5.
				currentpass++;
				// The bar is reset to 0 at the start of every pass.
				ThreadSafeUpdateProgressPercentage(new Object[]{0});
				ThreadSafeUpdateProgressMessage(new Object[]{ meldanix.models.properties.MeldanixLocalization.GetString("TestRunningPage.running"),
					TestResultUtility.GetColorFromTestResult(info.result()),
					TestResultUtility.GetImage16FromTestResult(info.result()),
					true});

			}
			else if ((args.Type == TestRunEventType.TEST_FINISHED_EVENT) || (args.Type == TestRunEventType.TEST_CANCELLED_EVENT) || (args.Type == TestRunEventType.TEST_CRASHED_EVENT))
			{
				// Finished, cancelled and crashed all show the result name. The false flag shows
				// the pass count in the regular, not-applicable style.
				ThreadSafeUpdateProgressMessage(new Object[]{ info.result().localizedName(),
					TestResultUtility.GetColorFromTestResult(info.result()),
					TestResultUtility.GetImage16FromTestResult(info.result()),
					false});
			}
			else
			{
				if (args.Type == TestRunEventType.TEST_PERCENTCOMPLETED_EVENT)
				{
					LOG.Info("On handling test percent complete for " + testRunSpec.test().localizedName() + " with " + info.percentComplete());
					ThreadSafeUpdateProgressPercentage(new Object[]{info.percentComplete()});
				}
			}

			// This is specifically to handle progress information for parallel test runs.
			if (args.Type == TestRunEventType.TEST_PROGRESSINFO_EVENT)
			{
				// Specifically for parallel test runs.  One Protocol handles all its contained
				// tasks in a serialized form.
				if (HasParallelTests)
				{
					this.ThreadSafeUpdateProgressMessage(new object[] {info.progressInformation(),
						TestResultUtility.GetColorFromTestResult(info.result()),
						TestResultUtility.GetImage16FromTestResult(info.result()),
						true});
				}
			}
		}

		/// <summary>
		/// This function is called by the HandleTestChange in the TestRunRow to update the
		/// Progress Bar value to the percent complete of the test that's running
		/// </summary>
		/// <param name="args">Index 0: the Percent Complete of the Test</param>
		public void ThreadSafeUpdateProgressPercentage(Object[] args)
		{
			if (this.InvokeRequired)
			{
				//Thread-safe invocation of the method
				Invoke(new AsyncInvokeDelegate(ThreadSafeUpdateProgressPercentage), new object[]{args});
				return;
			}

			meldanix.controllers.MainController.Instance.AssertIsMainUIThread();

			// The bar gets the value as an int, while the label shows the argument as passed, so
			// 42 shows as "42%".
			this.progressBar.Value = Convert.ToInt32(Convert.ToInt32(args[0]));
			this.percentageLabel.Text = args[0] + "%";
		}

		/// <summary>
		///  This function is called by the HandleTestChange in the TestRunRow to update the message
		///  describing how in the TestQueuer the test resides.
		///  
		///  This is in a thread safe manner - it synchronizes it with the main UI thread
		/// </summary>
		/// <param name="args">Index 0: The string to display in the message
		///  Index 1: The color to use in the message
		///  Index 2: The icon to use in the message
		///  Index 3: Whether the test is still running
		/// </param>
		public void ThreadSafeUpdateProgressMessage(Object[] args)
		{
			if (this.InvokeRequired)
			{
				//Thread-safe invocation of the method
				Invoke(new AsyncInvokeDelegate(ThreadSafeUpdateProgressMessage), new Object[]{args});
				return;
			}

			meldanix.controllers.MainController.Instance.AssertIsMainUIThread();

		    // Every message update scrolls this row into view, but only when a ScrollingParent has
		    // been assigned.
		    if (!(scrollingParent == null)) {
                LOG.Debug("ThreadSafeUpdateProgressMessage triggered scroll: " + testRunSpec.test().guid() + ": " + testRunSpec.device().name());
				MouseHook.ScrollControlIntoView(scrollingParent, this);
		    }

			this.progressMessageLabel.Text = args[0] as string;
			// args[1] must be a boxed Color. Any other type throws here.
			this.progressMessageLabel.SmartColor = (Color)args[1];
			this.progressMessageLabel.SmartFont = new SmartFont(SmartFontStyle.Bold);

			this.progressImage.Image = args[2] as Image;

			// The pass row is shown on the first message update of a multi-pass run and is never
			// hidden again. The summary image and link appear only if a dialog was assigned by
			// then.
			if (this.passes > 1) {
				this.multiPassLayoutPanel.Visible = true;
				if(this.testRunSummaryDialog != null)
				{
					this.summaryInfoImage.Visible = this.summaryInfoLink.Visible = true;
				}

				this.PassesLabel.Text = string.Format(MeldanixLocalization.GetString("TestRunningPage.loopCount"), currentpass, passes);
				if((bool)args[3])
				{
					this.PassesLabel.SmartColor = AppSetting.COLORS_TESTRESULT_TESTINGINPROGRESS.ColorValue;
					this.PassesLabel.SmartFont = new SmartFont(SmartFontStyle.Bold);
				}
				else
				{
					this.PassesLabel.SmartColor = AppSetting.COLORS_TESTRESULT_NA.ColorValue;
					this.PassesLabel.SmartFont = new SmartFont(SmartFontStyle.Regular);
				}

			}
		}

		private void summaryInfo_Click(object sender, EventArgs e)
		{
			if (TestRunSummaryDialog != null)
			{
				// The dialog is pointed at this row's run, by its index in the script, before it
				// is shown.
				TestRunSummaryDialog.ChangeTestRunSpec(testRunSpec.indexInScript());

				//If Dialog has no owner, means first time Dialog is being shown.
				if (this.TestRunSummaryDialog.Owner == null)
				{
					this.TestRunSummaryDialog.Show(this.ParentForm);
				} else {
					this.TestRunSummaryDialog.Show();
				}
			}
		}
	}
}
