using System.Drawing;
using System.Windows.Forms;
using asapi;
using meldanix.models.properties;

namespace meldanix.views.pages.testing.scriptrunning
{
	/// <summary>
	/// A window with one test run of a script pass by pass: its result, start and end. One window
	/// serves every row of a page, each row pointing it at its own run before showing it; closing
	/// it hides it for the next time.
	/// </summary>
	public class TestRunSummaryDialog : Form
	{
		private readonly Script script_;
		private readonly ListView passes_ = new ListView();

		public TestRunSummaryDialog( Script script )
		{
			script_ = script;
			Text = MeldanixLocalization.GetString( "TestResultsPage.summaryInformation" );
			Size = new Size( 520, 300 );
			MinimizeBox = false;
			MaximizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			passes_.Dock = DockStyle.Fill;
			passes_.View = View.Details;
			passes_.FullRowSelect = true;
			passes_.Columns.Add( MeldanixLocalization.GetString( "AbstractTestConfirmationPage.testruns" ), 80 );
			passes_.Columns.Add( MeldanixLocalization.GetString( "TestResultsPage.resultsColumn" ), 140 );
			passes_.Columns.Add( "", 130 );
			passes_.Columns.Add( "", 130 );
			Controls.Add( passes_ );
		}

		/// <summary>Shows the run of the test run spec at the index of the script.</summary>
		public void ChangeTestRunSpec( uint index )
		{
			MultiPassTestRun run = script_.multiPassTestRunAtIndex( index );
			TestRunSpec spec = run.testRunSpec();
			Text = spec.device().name() + " - " + spec.test().localizedName();
			passes_.Items.Clear();
			for ( uint pass = 0; pass < run.passes(); pass++ )
			{
				ListViewItem item = new ListViewItem( ( pass + 1 ).ToString() );
				item.SubItems.Add( run.resultForPass( pass ).localizedName() );
				item.SubItems.Add( run.isPassNotStarted( pass ) ? "" : Time( run.startTimeForPass( pass ) ) );
				item.SubItems.Add( run.isPassCompleted( pass ) ? Time( run.endTimeForPass( pass ) ) : "" );
				passes_.Items.Add( item );
			}
		}

		private static string Time( uint unixTime )
		{
			return new System.DateTime( 1970, 1, 1, 0, 0, 0, System.DateTimeKind.Utc ).AddSeconds( unixTime ).ToLocalTime().ToString( "T" );
		}

		protected override void OnFormClosing( FormClosingEventArgs e )
		{
			if ( e.CloseReason == CloseReason.UserClosing )
			{
				e.Cancel = true;
				Hide();
			}
			base.OnFormClosing( e );
		}
	}
}
