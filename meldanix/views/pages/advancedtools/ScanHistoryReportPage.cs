/*
 * Lays out a scrolling one-column table with one Expander row per script result that the event
 * data store returns, in the store's order. The NORMAL entry point adds a row per run through
 * AddRun. PERFORMANCE adds a row only for runs with measured values, through AddMeasurements.
 * Title builds both kinds of header, and its name goes through LocalizeName. If no row was added,
 * a single non-expandable placeholder row says there is nothing to show.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using asapi;
using meldanix.models.datetime;
using meldanix.models.properties;
using meldanix.views.custom.controls;
using meldanix.views.pages.actionitemview;

namespace meldanix.views.pages.advancedtools
{
	/// <summary>
	/// The history of the diagnostic scans the event data store holds, newest first. Its
	/// configuration (NORMAL) entry lists each run with the result of each of its tests, and a
	/// link that runs the scan again; its performance entry lists the values the runs' benchmarks
	/// measured.
	/// </summary>
	public partial class ScanHistoryReportPage : UserControl
	{
		/// <summary>
		/// Configuration and Performance share values with NORMAL and PERFORMANCE. Only PERFORMANCE
		/// is tested in the constructor, so every other value builds the configuration view.
		/// </summary>
		public enum EntryPoint
		{
			NORMAL,
			Configuration = NORMAL,
			PERFORMANCE,
			Performance = PERFORMANCE
		}

		private readonly DoubleBufferedTableLayoutPanel table_ = new DoubleBufferedTableLayoutPanel();

		public ScanHistoryReportPage( EntryPoint entryPoint )
		{
			Dock = DockStyle.Fill;
			AutoScroll = true;
			table_.AutoSize = true;
			table_.Dock = DockStyle.Top;
			table_.ColumnCount = 1;
			table_.ColumnStyles.Add( new ColumnStyle( SizeType.Percent, 100F ) );
			// Starts at zero because Expander.AddToTable places each row at RowCount++, and the
			// empty check below counts rows this way.
			table_.RowCount = 0;
			Controls.Add( table_ );

			// The list is read once, so the page does not follow results stored after it is built.
			ScriptLogList runs = new EventDataStore().scriptResults();
			for ( uint i = 0; i < runs.size(); i++ )
			{
				ScriptLog run = runs.get( i );
				if ( entryPoint == EntryPoint.PERFORMANCE )
				{
					AddMeasurements( run );
				}
				else
				{
					AddRun( run );
				}
			}
			// In performance mode a store that has runs but no measured values also ends up here.
			if ( table_.RowCount == 0 )
			{
				Expander none = Expander.AddToTable( table_, "noHistory" );
				none.Text = MeldanixLocalization.GetString( "profilerlog.noChanges" );
				none.IsExpandable = false;
			}
		}

		/// <summary>
		/// The run's name as the history shows it: its script's localized name once the history
		/// logs are built.
		/// </summary>
		partial void LocalizeName( ScriptLog run, ref string name );

		/// <summary>
		/// Runs the run's scan again.
		/// </summary>
		partial void RunAgain( ScriptLog run );

		private string Title( ScriptLog run )
		{
			string name = run.name();
			// Starts as the run's raw name, and LocalizeName may replace it through the ref.
			LocalizeName( run, ref name );
			// Gives a header such as "name   -   result   -   timestamp", with the timestamp
			// converted by DateTimeUtility.
			return name + "   -   " + run.result().localizedName() + "   -   " + DateTimeUtility.ToSystemDateTime( run.timeStamp() );
		}

		private void AddRun( ScriptLog run )
		{
			// The row count makes names unique, such as "scan0" and then "scan1". The Expander
			// also uses its Name as its GAPI group name.
			Expander expander = Expander.AddToTable( table_, "scan" + table_.RowCount );
			expander.Text = Title( run );
			bool passed = run.result().operatorEquals( TestResult.PASS() ) || run.result().operatorEquals( TestResult.COMPLETED() );
			// FAIL is red, PASS or COMPLETED is green, and any other result is yellow.
			expander.ExpanderColor = run.result().operatorEquals( TestResult.FAIL() ) ? Expander.ExpanderColors.Red : passed ? Expander.ExpanderColors.Green : Expander.ExpanderColors.Yellow;
			FlowLayoutPanel content = Content( expander );
			for ( uint t = 0; t < run.testRunLogCount(); t++ )
			{
				TestRunLog test = run.testRunLogAtIndex( t );
				content.Controls.Add( Line( test.deviceName() + ": " + test.testName() + " - " + test.result().localizedName() ) );
			}
			SmartLinkLabel again = new SmartLinkLabel();
			again.AutoSize = true;
			again.Text = MeldanixLocalization.GetString( "retest" );
			// The delegate captures this run, so each link runs its own scan again.
			again.LinkClicked += delegate { RunAgain( run ); };
			content.Controls.Add( again );
			// Expanders start out expanded, so passed runs collapse here and any other run keeps
			// its test lines in view.
			expander.IsExpanded = !passed;
		}

		private void AddMeasurements( ScriptLog run )
		{
			// Values are gathered first so that a run with nothing measured adds no row.
			List<string> values = new List<string>();
			for ( uint t = 0; t < run.testRunLogCount(); t++ )
			{
				TestRunLog test = run.testRunLogAtIndex( t );
				for ( uint c = 0; c < test.propertiesChangedCount(); c++ )
				{
					PropertyChangeLog measured = test.getPropertyChangeLog( c );
					for ( uint v = 0; v < measured.getChangeCount(); v++ )
					{
						// Writes one line for each change of each property log. A property with
						// two changes gives two lines with the same device and property name.
						values.Add( test.deviceName() + ": " + measured.name() + " = " + measured.getChangeId( v ).getValueStr() );
					}
				}
			}
			if ( values.Count == 0 )
			{
				return;
			}
			Expander expander = Expander.AddToTable( table_, "performance" + table_.RowCount );
			expander.Text = Title( run );
			// Performance rows are never collapsed, so they keep the Expander's initial expanded
			// state.
			expander.ExpanderColor = Expander.ExpanderColors.GreenLightHeader;
			FlowLayoutPanel content = Content( expander );
			foreach ( string value in values )
			{
				content.Controls.Add( Line( value ) );
			}
		}

		private static FlowLayoutPanel Content( Expander expander )
		{
			// Top-down without wrapping, so each line sits under the previous one.
			FlowLayoutPanel content = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, WrapContents = false, Dock = DockStyle.Top };
			expander.Content.Add( content );
			return content;
		}

		private static SmartLabel Line( string text )
		{
			SmartLabel line = new SmartLabel();
			line.AutoSize = true;
			// Keeps an '&' in a device or test name as text instead of turning it into an
			// underlined mnemonic.
			line.UseMnemonic = false;
			line.Text = text;
			return line;
		}
	}
}
