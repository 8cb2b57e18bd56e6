using System.Collections.Generic;

namespace meldanix.models.eventdatastore
{
	/// <summary>
	/// One device that was added, removed or changed between two profiles, with the lines that
	/// tell the details: the properties of an added or removed device, or each changed property
	/// with its value before and after.
	/// </summary>
	public class Change
	{
		public readonly ChangeType Type;
		public readonly string DeviceType;
		public readonly string DeviceName;
		public readonly System.DateTime Time;
		public readonly List<string> Details = new List<string>();

		public Change( ChangeType type, string deviceType, string deviceName, System.DateTime time )
		{
			Type = type;
			DeviceType = deviceType;
			DeviceName = deviceName;
			Time = time;
		}
	}
}
