using System.Collections.Generic;
using System.ComponentModel;
using asapi;

namespace meldanix.models.eventdatastore
{
	/// <summary>
	/// Collects the device changes a ProfilerDiffLogIterator finds, by how each device changed:
	/// those of the operating system (which holds the startup programs) apart, in
	/// StartupProcessChanges, the others in Changes. Given device types (by their localized
	/// description), it keeps only the changes of devices of those types. It is cancelled when its
	/// background worker is.
	/// </summary>
	public class ProfilerDiffLogHandler
	{
		private readonly bool withDetails_;
		private readonly List<string> deviceTypes_;
		private readonly BackgroundWorker worker_;

		public ProfilerDiffLogHandler( bool withDetails, List<string> deviceTypes, BackgroundWorker worker )
		{
			withDetails_ = withDetails;
			deviceTypes_ = deviceTypes;
			worker_ = worker;
			Changes = new Dictionary<ChangeType, List<Change>>();
			StartupProcessChanges = new Dictionary<ChangeType, List<Change>>();
		}

		public Dictionary<ChangeType, List<Change>> Changes { get; private set; }

		public Dictionary<ChangeType, List<Change>> StartupProcessChanges { get; private set; }

		public bool Cancelled
		{
			get { return worker_ != null && worker_.CancellationPending; }
		}

		/// <summary>
		/// One device that changed, with the lines that tell how (kept only with details).
		/// </summary>
		public void HandleChange( ChangeType type, Device device, List<string> details, System.DateTime time )
		{
			string deviceType = device.deviceType().localizedDescription();
			if ( deviceTypes_.Count > 0 && !deviceTypes_.Contains( deviceType ) )
			{
				return;
			}
			Change change = new Change( type, deviceType, device.name(), time );
			if ( withDetails_ )
			{
				change.Details.AddRange( details );
			}
			Dictionary<ChangeType, List<Change>> changes = device.capabilities().isCapable( DeviceCapability.OperatingSystem() ) ? StartupProcessChanges : Changes;
			if ( !changes.ContainsKey( type ) )
			{
				changes.Add( type, new List<Change>() );
			}
			changes[type].Add( change );
		}
	}
}
