/*
 * Shows the progress of a running script on a page and opens one pop-up window per test run spec,
 * plus a summary progress window. The constructor registers an observer on the script. Percent
 * events refresh the label and progress bar on the UI thread. The completion event disables cancel
 * and stops the timer and stopwatch. A 100 ms timer redraws the elapsed time from the stopwatch.
 * When OnScriptFinishedRunning is called, every pop-up is disposed and the results page action is
 * executed, optionally ejecting optical media first.
 */
namespace formsview.views.pages.testing.scriptrunning.windowed
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Diagnostics;
	using System.Drawing;
	using System.Text;
	using System.Windows.Forms;

	using meldanix.controllers;
	using meldanix.helpers.externalinterfaces;
	using meldanix.helpers.Utilities;
	using meldanix.models.engine;
	using meldanix.models.properties;
	using meldanix.models.script;
	using meldanix.views;
	using meldanix.views.custom.controls;
	using meldanix.views.custom.utilities;
	using meldanix.views.pages.testing.scriptrunning;

	using formsview.controllers.actions.pagenav;

	using PelviMex.Actions;

	internal partial class WindowedScriptRunningPage : UserControl, IRunScriptActionObserver
	{
		#region Fields

		private UIScriptContainer uiScriptContainer;
		private asapi.Script script;
		private ScriptObserverWrapper scriptObserverWrapper;
		private UtilOneTimeFocus uOneTimeFocus = new UtilOneTimeFocus();
		/// <summary>
		/// Started when the field initializes, so elapsed time counts from page construction rather
		/// than from any script event.
		/// </summary>
		private Stopwatch sw = Stopwatch.StartNew();
		private Timer t = new Timer();

		/// <summary>
		/// The left margin equals half the working-area width, which places the test run windows on
		/// the right half of the primary screen; it is computed once per page.
		/// </summary>
		private Padding windowMarginDontUseThisVariable = new Padding(Screen.PrimaryScreen.WorkingArea.Size.Width / 2, 0, 0, 0);
		private Padding windowPaddingDontUseThisVariable = new Padding(4, 4, 4, 4);

		/// <summary>
		/// Holds every pop-up this page opens so clearForms can dispose them all together.
		/// </summary>
		private List<Form> forms = new List<Form>();

		#endregion Fields

		#region Constructors

		public WindowedScriptRunningPage(UIScriptContainer uiScriptContainer)
		{
			this.InitializeComponent();

			this.uiScriptContainer = uiScriptContainer;
			this.script = uiScriptContainer.Script;
			this.scriptObserverWrapper = new ScriptObserverWrapper();
			this.scriptObserverWrapper.OnScriptStateChange += ScriptStateChange;
			// After registration the script can raise state changes from another thread, which is
			// why the handlers marshal onto the UI thread.
			this.script.registerScriptObserver(this.scriptObserverWrapper);

			this.scriptIcon.PercentageInitial = 100;
			this.scriptNameLabel.SmartFont = new SmartFont(SmartFontSize.MEDIUM);
			this.elapsedTimeLabel.SmartFont = new SmartFont(SmartFontSize.LARGE);
			this.elapsedTitleLabel.SmartFont = new SmartFont(SmartFontSize.LARGE);
			this.progressLabel.SmartFont = new SmartFont(SmartFontSize.LARGE, SmartFontStyle.BOLD);
			this.scriptIcon.Image = ImageManager.GetImage64("run_script");
			this.scriptNameLabel.Text = script.description();
			this.elapsedTitleLabel.Text = MeldanixLocalization.GetString("TestRunningPage.elapsedTime") + ": ";
			this.cancelButton.Text = MeldanixLocalization.GetString("cancel");

			this.t.Interval = 100;
			this.t.Tick += new EventHandler(t_Tick);
			this.t.Start();

			// Shows the current percentage immediately instead of waiting for the first percent
			// event.
			this.ThreadSafeUpdatePercentage(null);

			this.CreatePopUpWindows();
		}

		#endregion Constructors

		#region Methods

		private void t_Tick(object sender, EventArgs e)
		{
			// Elapsed.Hours is the hour component of the TimeSpan (0 to 23), so whole days are not
			// shown.
			this.elapsedTimeLabel.Text =
				this.sw.Elapsed.Hours.ToString("00") + ":" +
				this.sw.Elapsed.Minutes.ToString("00") + ":" +
				this.sw.Elapsed.Seconds.ToString("00");
		}

		private void ScriptStateChange(object source, meldanix.helpers.externalinterfaces.ScriptStateChangeEventInterface args)
		{
			if (args.Type == ScriptEventType.eSET_SCRIPT_STATE_PERCENT)
			{
				this.ThreadSafeUpdatePercentage(null);
			}
			else if (args.Type == ScriptEventType.eSET_SCRIPT_STATE_COMPLETED)
			{
				// Invoke blocks the notifying thread until the UI updates finish; the lambda
				// ignores its int argument.
				this.Invoke((Action<int>)((a) =>
				{
					this.cancelButton.Enabled = false;
					this.t.Stop();
					this.sw.Stop();
				}), 0);
			}
		}

        private void ThreadSafeUpdatePercentage(object[] args)
		{
			if (this.InvokeRequired)
			{
				// Re-enters this method on the UI thread through a blocking Invoke, then returns
				// so the else branch only runs there.
				this.Invoke(new AsyncInvokeDelegate(this.ThreadSafeUpdatePercentage), new object[] { args });
				return;
			}
			else
			{
				MainController.Instance.AssertIsMainUIThread();

				this.progressLabel.Text = string.Format("{0}%", this.script.percentComplete(true));
				this.progressBar.Value = Convert.ToInt32(this.script.percentComplete(true));
			}
		}

        void cancelButton_Click(object sender, EventArgs e)
        {
            // Disabled before the abort action executes so a second click cannot queue another
            // abort.
            this.cancelButton.Enabled = false;
            MainController.Instance.ActionManager.Execute(new meldanix.controllers.actions.testing.AbortScriptAction(this.script));
        }

		public int NumberOfWindows
		{
			get
			{
				return (int)script.testRunSpecCount();
			}
		}

		public Padding WindowMargin
		{
			get
			{
				return this.windowMarginDontUseThisVariable;
			}
		}

		public Padding WindowPadding
		{
			get
			{
				return this.windowPaddingDontUseThisVariable;
			}
		}

        public Size WorkableScreenSize
        {
            get
            {
                return Screen.PrimaryScreen.WorkingArea.Size;
            }
        }

		private void CreatePopUpWindows()
		{
			int numX = 3;
			int numY = 4;

			int ogX = this.WindowMargin.Left + this.WindowPadding.Left;
			int ogY = this.WindowMargin.Top + this.WindowPadding.Top;
			// With a 1920-pixel working width, a 960 left margin and padding 4, each cell is (1920
			// - 960 - 4) / 3 = 318 pixels wide.
			int windowTotalWidth = (Screen.PrimaryScreen.WorkingArea.Size.Width - (this.WindowMargin.Left + this.WindowMargin.Right) - this.WindowPadding.Left) / numX;
			int windowTotalHeight = (Screen.PrimaryScreen.WorkingArea.Size.Height - (this.WindowMargin.Top + this.WindowMargin.Bottom) - this.WindowPadding.Top) / numY;
			int x = ogX;
			int y = ogY;
			uint formCounter = 0;

			// Both loops stop once formCounter reaches the spec count, so at most 3 x 4 = 12
			// windows open and further specs get none.
			for (int rowCounter = 0; (rowCounter < numY) && (formCounter < script.testRunSpecCount()); rowCounter++)
			{
				x = this.WindowMargin.Left + this.WindowPadding.Left;

				for (int colCounter = 0; (colCounter < numX) && (formCounter < script.testRunSpecCount()); colCounter++)
				{
					// Padding is added again on top of the origin, so with the example numbers the
					// first window sits at x = 960 + 4 + 4 = 968 and is 318 - 8 = 310 wide.
					this.addForm(formCounter++, new Rectangle(x + this.WindowPadding.Left, y + this.WindowPadding.Top, windowTotalWidth - this.WindowPadding.Horizontal, windowTotalHeight - this.WindowPadding.Vertical));
					x += windowTotalWidth;
				}

				y += windowTotalHeight;
			}

			var temp = new TestRunProgressWindow(script);
			temp.StartPosition = FormStartPosition.Manual;
			temp.Text = MeldanixLocalization.GetString("TestRunning.testProgress");
			// Uses the lower-left quadrant of the full screen bounds and subtracts the gap between
			// bounds and working area. For example, on a 1920x1080 screen with a 1040 working
			// height the bounds are y = 544, width 952, height 540 - 40 - 8 = 492.
			temp.Bounds = new Rectangle(this.WindowPadding.Left, (int)(Screen.PrimaryScreen.Bounds.Size.Height / 2) + this.WindowPadding.Top, (int)(Screen.PrimaryScreen.Bounds.Size.Width / 2) - (this.WindowPadding.Left + this.WindowPadding.Right), (int)(Screen.PrimaryScreen.Bounds.Size.Height / 2) - (Screen.PrimaryScreen.Bounds.Size.Height - Screen.PrimaryScreen.WorkingArea.Size.Height) - (this.WindowPadding.Top + this.WindowPadding.Bottom));
			this.forms.Add(temp);
			temp.Show();
		}

		private void clearForms()
		{
			foreach (Form f in this.forms)
			{
				f.Dispose();
			}

			// Emptying the list keeps a later call from disposing the same forms again.
			this.forms.Clear();
		}

		private void addForm(uint trsIdx, Rectangle bounds)
		{
			var temp = new TestRunWindow(this.script.testRunSpecAtIndex(trsIdx));
			temp.StartPosition = FormStartPosition.Manual;
			Dictionary<string, string> keys = new Dictionary<string, string>();
			// Window titles number runs from 1, while spec indices start at 0.
			uint idPlusOne = trsIdx + 1;
			keys["number"] = "" + idPlusOne;
			temp.Text = MeldanixLocalization.GetString("TestRunning.testRunNumber", keys);
			temp.Bounds = bounds;
			this.forms.Add(temp);
			temp.Show();
		}

		public void OnScriptFinishedRunning()
		{
			this.ThreadSafeShowScriptResultPage(null);
		}

		private void ThreadSafeShowScriptResultPage(object[] args)
		{
			if (this.InvokeRequired)
			{
				// BeginInvoke queues the call without blocking the caller, unlike the percent
				// update path.
				this.BeginInvoke(new AsyncInvokeDelegate(this.ThreadSafeShowScriptResultPage), new object[] { args });
				return;
			}
			else
			{
				MainController.Instance.AssertIsMainUIThread();

				if (AppSetting.OPTICAL_EJECT_AFTER_SCRIPT_FINISHES.BoolValue)
				{
					ScriptUtility.EjectCDIfOpticalTested(this.uiScriptContainer.Script);
				}

				// Pop-ups are disposed before navigating, so they do not stay open over the
				// results page.
				this.clearForms();
				MainController.Instance.ActionManager.Execute(
					new ShowScriptResultsPage(uiScriptContainer));
			}
		}

		#endregion Methods
	}
}
