using System.Collections.Generic;
using PelviMex.Utilities.AddOn;

namespace PelviMex.SystemInformation
{
	/// <summary>
	/// The devices of this machine by section (the engine's device type: "Battery", "System",
	/// "ScreenSaver"...), each with its properties by name.
	/// </summary>
	public interface IDevices
	{
		/// <summary>
		/// The property of the first device of the section that has it. A missing property gives
		/// null, or the empty string when nullWhenMissing is false.
		/// </summary>
		string GetFirstProperty(string section, string name, bool nullWhenMissing = true);

		/// <summary>
		/// Calls back once for each device of the section that has every property named in keys;
		/// the callback reads the properties named in keys and in propertyNames.
		/// </summary>
		void Accumulate(string section, List<string> keys, DeviceAccumulatorCallback callback, List<string> propertyNames);
	}
}
