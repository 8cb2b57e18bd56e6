using System;
using System.Drawing;
using System.Windows.Forms;
using asapi;
using meldanix.models.properties;

namespace meldanix.views.pages.testing.scriptrunning
{
	/// <summary>
	/// A window with the progress of every test run of a running script: the device, the test,
	/// and the run's percent complete or, once it has ended, its result. It refreshes itself
	/// twice a second until it is closed.
	/// </summary>
	public class TestRunProgressWindow : Form
	{
		private readonly Script script_;
		private readonly ListView runs_ = new ListView();
		private readonly Timer timer_ = new Timer();

		public TestRunProgressWindow( Script script )
		{
			script_ = script;
			MinimizeBox = false;
			MaximizeBox = false;
			ShowInTaskbar = false;
			runs_.Dock = DockStyle.Fill;
			runs_.View = View.Details;
			runs_.FullRowSelect = true;
			runs_.Columns.Add( MeldanixLocalization.GetString( "AbstractTestConfirmationPage.device" ), 180 );
			runs_.Columns.Add( MeldanixLocalization.GetString( "AbstractTestConfirmationPage.test" ), 180 );
			runs_.Columns.Add( MeldanixLocalization.GetString( "TestRunning.testProgress" ), 140 );
			for ( uint i = 0; i < script.testRunSpecCount(); i++ )
			{
				TestRunSpec spec = script.testRunSpecAtIndex( i );
				ListViewItem item = new ListViewItem( spec.device().name() );
				item.SubItems.Add( spec.test().localizedName() );
				item.SubItems.Add( "" );
				runs_.Items.Add( item );
			}
			Controls.Add( runs_ );
			timer_.Interval = 500;
			timer_.Tick += ShowProgress;
			timer_.Start();
			ShowProgress( null, EventArgs.Empty );
		}

		private void ShowProgress( object sender, EventArgs e )
		{
			for ( uint i = 0; i < script_.multiPassTestRunCount() && i < runs_.Items.Count; i++ )
			{
				MultiPassTestRun run = script_.multiPassTestRunAtIndex( i );
				TestResult result = run.overallResult();
				bool ended = run.completedPasses() == run.passes();
				runs_.Items[(int)i].SubItems[2].Text = ended ? result.localizedName() : run.overallPercentComplete() + "%";
			}
		}

		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				timer_.Dispose();
			}
			base.Dispose( disposing );
		}
	}
}
