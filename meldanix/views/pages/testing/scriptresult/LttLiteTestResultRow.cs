/*
 * One row control for one multi-pass test run. OnTest fills the row with the test name, the
 * localized result in its colour and the matching 16-pixel icon. The other handler callbacks leave
 * the row unchanged. The summary link starts hidden and shows only after the TestRunSummaryDialog
 * property is set.
 */
using System.Drawing;
using System.Windows.Forms;
using asapi;
using meldanix.models.properties;
using meldanix.models.script;
using meldanix.models.script.scriptresult;
using meldanix.models.test;
using meldanix.views.custom.controls;
using meldanix.views.custom.utilities;
using meldanix.views.pages.testing.scriptrunning;

namespace meldanix.views.pages.testing.scriptresult
{
	/// <summary>
	/// One test's row on the LTT Lite result page: the result's icon, the test's name and the
	/// result in its colour, and, when the test ran several passes, a link to the pass-by-pass
	/// summary.
	/// </summary>
	public class LttLiteTestResultRow : UserControl, ITestResultHandler, ITestNameHolder
	{
		private readonly MultiPassTestRun run_;
		private readonly PictureBox resultImage_ = new PictureBox { Size = new Size( 16, 16 ), Anchor = AnchorStyles.Left };
		private readonly SmartLabel testName_ = new SmartLabel { AutoSize = true, Anchor = AnchorStyles.Left };
		private readonly SmartLabel result_ = new SmartLabel { AutoSize = true, Anchor = AnchorStyles.Left };
		private readonly SmartLinkLabel summaryLink_ = new SmartLinkLabel { AutoSize = true, Anchor = AnchorStyles.Left, Visible = false };
		private TestRunSummaryDialog summaryDialog_;

		public LttLiteTestResultRow( MultiPassTestRun run, bool odd )
		{
			run_ = run;
			AutoSize = true;
			AutoSizeMode = AutoSizeMode.GrowAndShrink;
			// Odd rows get a faint white tint (alpha 30 of 255), while even rows are transparent
			// and show the parent's background, so the rows appear striped.
			BackColor = odd ? Color.FromArgb( 30, Color.White ) : Color.Transparent;
			result_.SmartFont = new SmartFont( SmartFontStyle.Bold );
			summaryLink_.Text = MeldanixLocalization.GetString( "TestResultsPage.summaryInformation" );
			summaryLink_.LinkClicked += delegate
			{
				// The link is visible only while summaryDialog_ is non-null. The dialog is pointed
				// at this row's run, by its spec's index in the script, before it is shown.
				summaryDialog_.ChangeTestRunSpec( run_.testRunSpec().indexInScript() );
				// The first show makes ParentForm the owner so the dialog stays above that window;
				// later shows keep that owner.
				if ( summaryDialog_.Owner == null )
				{
					summaryDialog_.Show( ParentForm );
				}
				else
				{
					summaryDialog_.Show();
				}
			};
			// Column widths: the icon sized to fit, 250 pixels for the name, 160 for the result,
			// and the rest for the link.
			TableLayoutPanel table = new DoubleBufferedTableLayoutPanel { AutoSize = true, Dock = DockStyle.Fill, ColumnCount = 4, RowCount = 1 };
			table.ColumnStyles.Add( new ColumnStyle() );
			table.ColumnStyles.Add( new ColumnStyle( SizeType.Absolute, 250F ) );
			table.ColumnStyles.Add( new ColumnStyle( SizeType.Absolute, 160F ) );
			table.ColumnStyles.Add( new ColumnStyle( SizeType.Percent, 100F ) );
			table.Controls.Add( resultImage_, 0, 0 );
			table.Controls.Add( testName_, 1, 0 );
			table.Controls.Add( result_, 2, 0 );
			table.Controls.Add( summaryLink_, 3, 0 );
			Controls.Add( table );
		}

		public string TestName
		{
			get { return testName_.Text; }
			set { testName_.Text = value; }
		}

		/// <summary>The summary window the row's link opens; the link shows only with one, and for several passes.</summary>
		public TestRunSummaryDialog TestRunSummaryDialog
		{
			get { return summaryDialog_; }
			set
			{
				summaryDialog_ = value;
				// The visibility is decided when the property is set; a single-pass run gets no
				// link.
				summaryLink_.Visible = value != null && run_.passes() > 1;
			}
		}

		public bool OnTest( string testName, TestResult overallTestResult, string errorCode, Test test, Device device )
		{
			testName_.Text = testName;
			result_.Text = overallTestResult.localizedName();
			result_.SmartColor = TestResultUtility.GetColorFromTestResult( overallTestResult );
			resultImage_.Image = TestResultUtility.GetImage16FromTestResult( overallTestResult );
			// Returning true is what every handler here does; OnEvent, OnTip and OnTestExit do
			// nothing else.
			return true;
		}

		public bool OnEvent( string eventName, string message, System.DateTime timestamp, uint passNumber, TestResult passTestResult, UIEventType uiEventType )
		{
			return true;
		}

		public bool OnTip( TipType tipType, string text, string extendedText )
		{
			return true;
		}

		public bool OnTestExit()
		{
			return true;
		}
	}
}
