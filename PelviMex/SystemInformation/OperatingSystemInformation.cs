using System.Collections.Generic;
using System.Linq;

namespace PelviMex.SystemInformation
{
	/// <summary>
	/// What the gathered devices tell of the operating system.
	/// </summary>
	public class OperatingSystemInformation
	{
		private readonly Devices devices;

		public OperatingSystemInformation(Devices devices)
		{
			this.devices = devices;
			StartMenu = new StartMenu();
		}

		public StartMenu StartMenu { get; private set; }

		/// <summary>
		/// The names (Description) of the devices whose DeviceEnabled property is false.
		/// </summary>
		public List<string> DisabledDevices()
		{
			return devices.WithProperty("DeviceEnabled", "false").Select(p => p.ContainsKey("Description") ? p["Description"] : "").ToList();
		}

		public bool IsWindowsXP()
		{
			return devices.GetFirstProperty("OperatingSystem", "OSName", false).Contains("Windows XP");
		}
	}
}
