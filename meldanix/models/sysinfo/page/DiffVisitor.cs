/*
 * Turns the engine's visitor callbacks into C# events. Each visit override passes its change
 * object, as received, to the event of the same kind. Subscribers attach before the difference is
 * visited; a change of a kind with no subscriber is dropped. Plain and generic devices have
 * separate events.
 */
namespace meldanix.models.sysinfo.page
{
	/// <summary>
	/// Visits an engine profile difference (asapi.Diff.visit) and raises one event for each
	/// device that was added, removed, moved or changed.
	/// </summary>
	public class DiffVisitor : asapi.IProfilingChangeVisitor
	{
		/// <summary>
		/// There is one delegate type per change kind, so each handler receives the concrete change
		/// class rather than a shared base.
		/// </summary>
		public delegate void DeviceAdded( asapi.DeviceAdded change );
		public delegate void DeviceRemoved( asapi.DeviceRemoved change );
		public delegate void DeviceChanged( asapi.DeviceChanged change );
		public delegate void DeviceMoved( asapi.DeviceMoved change );
		public delegate void GenericDeviceAdded( asapi.GenericDeviceAdded change );
		public delegate void GenericDeviceRemoved( asapi.GenericDeviceRemoved change );
		public delegate void GenericDeviceChanged( asapi.GenericDeviceChanged change );

		public event DeviceAdded OnDeviceAdded;
		public event DeviceRemoved OnDeviceRemoved;
		public event DeviceChanged OnDeviceChanged;
		public event DeviceMoved OnDeviceMoved;
		public event GenericDeviceAdded OnGenericDeviceAdded;
		public event GenericDeviceRemoved OnGenericDeviceRemoved;
		public event GenericDeviceChanged OnGenericDeviceChanged;

		public override void visitDeviceAdded( asapi.DeviceAdded change )
		{
			// With no subscriber the event is null, and invoking it would throw, so the change is
			// skipped; every override below repeats this check.
			if ( OnDeviceAdded != null )
			{
				OnDeviceAdded( change );
			}
		}

		public override void visitDeviceRemoved( asapi.DeviceRemoved change )
		{
			if ( OnDeviceRemoved != null )
			{
				OnDeviceRemoved( change );
			}
		}

		public override void visitDeviceChanged( asapi.DeviceChanged change )
		{
			if ( OnDeviceChanged != null )
			{
				OnDeviceChanged( change );
			}
		}

		public override void visitDeviceMoved( asapi.DeviceMoved change )
		{
			if ( OnDeviceMoved != null )
			{
				OnDeviceMoved( change );
			}
		}

		/// <summary>
		/// Generic devices have added, removed and changed events, but no moved one.
		/// </summary>
		public override void visitGenericDeviceAdded( asapi.GenericDeviceAdded change )
		{
			if ( OnGenericDeviceAdded != null )
			{
				OnGenericDeviceAdded( change );
			}
		}

		public override void visitGenericDeviceRemoved( asapi.GenericDeviceRemoved change )
		{
			if ( OnGenericDeviceRemoved != null )
			{
				OnGenericDeviceRemoved( change );
			}
		}

		public override void visitGenericDeviceChanged( asapi.GenericDeviceChanged change )
		{
			if ( OnGenericDeviceChanged != null )
			{
				OnGenericDeviceChanged( change );
			}
		}
	}
}
