using asapi;

namespace meldanix.models.device
{
	/// <summary>Whether a device's information is worth a link: the device has properties to show.</summary>
	public class DevicePropFilterHelper
	{
		private readonly Device device_;

		public DevicePropFilterHelper( Device device )
		{
			device_ = device;
		}

		public bool DisplayDevice()
		{
			return device_ != null && device_.topPropertyCount() > 0;
		}
	}
}
