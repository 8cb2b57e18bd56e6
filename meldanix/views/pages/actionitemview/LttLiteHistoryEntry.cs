using System.Collections.Generic;
using System.Windows.Forms;
using formsview.models.eventdatastore;
using meldanix.models.eventdatastore;
using meldanix.models.properties;
using meldanix.views.custom.controls;

namespace meldanix.views.pages.actionitemview
{
	/// <summary>
	/// The content of one history entry of a day: a scan's test results with a link that runs the
	/// scan again, the devices of a kind of system or performance change with how each changed, a
	/// critical event's message, or a restore point's time and description. HasContent tells
	/// whether there is anything to show.
	/// </summary>
	internal class LttLiteHistoryEntry : FlowLayoutPanel
	{
		private LttLiteHistoryEntry()
		{
			FlowDirection = FlowDirection.TopDown;
			WrapContents = false;
			AutoSize = true;
			AutoSizeMode = AutoSizeMode.GrowAndShrink;
			Dock = DockStyle.Top;
		}

		public LttLiteHistoryEntry( HistoryCategory category, asapi.ScriptLog log ) : this()
		{
			for ( uint i = 0; i < log.testRunLogCount(); i++ )
			{
				asapi.TestRunLog test = log.testRunLogAtIndex( i );
				AddLine( test.deviceName() + ": " + test.testName() + " - " + test.result().localizedName(), 0 );
			}
			SmartLinkLabel again = new SmartLinkLabel();
			again.AutoSize = true;
			again.Text = MeldanixLocalization.GetString( "retest" );
			again.LinkClicked += delegate { HardwareTestsHistoryLog.RunScript( log ); };
			Controls.Add( again );
			HasContent = true;
		}

		public LttLiteHistoryEntry( HistoryCategory category, Dictionary<ChangeType, List<Change>> changes, SystemChangesHistoryLog.SystemChangeType type ) : this()
		{
			AddChanges( changes );
		}

		public LttLiteHistoryEntry( HistoryCategory category, Dictionary<ChangeType, List<Change>> changes, PerformanceHistoryLog.PerformanceCategory type ) : this()
		{
			AddChanges( changes );
		}

		public LttLiteHistoryEntry( HistoryCategory category, CriticalEventsHistoryLog.CriticalEvent criticalEvent ) : this()
		{
			AddLine( criticalEvent.TimeStamp.ToString(), 0 );
			AddLine( criticalEvent.Message, 0 );
			HasContent = true;
		}

		public LttLiteHistoryEntry( HistoryCategory category, RestorePointsHistoryLog.SystemRestorePoint restorePoint ) : this()
		{
			AddLine( restorePoint.Time.ToString() + "  " + restorePoint.Description, 0 );
			HasContent = true;
		}

		public bool HasContent { get; private set; }

		/// <summary>
		/// The added, then the removed, then the changed devices, each with its detail lines
		/// indented under it.
		/// </summary>
		private void AddChanges( Dictionary<ChangeType, List<Change>> changes )
		{
			if ( changes == null )
			{
				return;
			}
			foreach ( ChangeType type in new[] { ChangeType.Added, ChangeType.Removed, ChangeType.Changed } )
			{
				List<Change> ofType;
				if ( !changes.TryGetValue( type, out ofType ) || ofType.Count == 0 )
				{
					continue;
				}
				if ( type != ChangeType.Changed )
				{
					AddLine( MeldanixLocalization.GetString( type == ChangeType.Added ? "SysInfoProfiler.addedDevices" : "SysInfoProfiler.removedDevices" ), 0 );
				}
				foreach ( Change change in ofType )
				{
					AddLine( change.DeviceType + ": " + change.DeviceName, 1 );
					foreach ( string detail in change.Details )
					{
						AddLine( detail, 2 );
					}
					HasContent = true;
				}
			}
		}

		private void AddLine( string text, int level )
		{
			SmartLabel line = new SmartLabel();
			line.AutoSize = true;
			line.UseMnemonic = false;
			line.Text = text;
			line.Margin = new Padding( line.Margin.Left + 16 * level, line.Margin.Top, line.Margin.Right, line.Margin.Bottom );
			Controls.Add( line );
		}
	}
}
