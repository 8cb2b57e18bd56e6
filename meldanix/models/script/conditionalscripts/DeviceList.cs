/*
 * Wraps a list of devices so that it can be walked with foreach, and lets a List<Device> be passed
 * wherever a DeviceList is expected.
 */
using System.Collections;
using System.Collections.Generic;
using asapi;

namespace meldanix.models.script.conditionalscripts
{
	/// <summary>A list of devices, as the enumeration manager gives it.</summary>
	public class DeviceList : IEnumerable<Device>
	{
		private readonly List<Device> devices_;

		public DeviceList( List<Device> devices )
		{
			// The caller's list itself is kept, so later changes to it show up when this is
			// enumerated.
			devices_ = devices;
		}

		public static implicit operator DeviceList( List<Device> devices )
		{
			return new DeviceList( devices );
		}

		public IEnumerator<Device> GetEnumerator()
		{
			return devices_.GetEnumerator();
		}

		/// <summary>
		/// Forwards to the generic enumerator, so both walk the same list.
		/// </summary>
		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
