using asapi;

namespace meldanix.models.device
{
	/// <summary>The tool that helps with a device that does not work: the Device Manager.</summary>
	public class DeviceTroubleshooterHelper
	{
		/// <summary>The tool's command for a device that does not work; null for one that does.</summary>
		public string DisplayTroubleshooter( Device device )
		{
			return device.deviceState().operatorEquals( DeviceState.FUNCTIONAL() ) ? null : "devmgmt.msc";
		}
	}
}
