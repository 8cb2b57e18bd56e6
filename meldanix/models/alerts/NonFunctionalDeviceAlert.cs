using asapi;
using meldanix.helpers.externalinterfaces;

namespace meldanix.models.alerts
{
	/// <summary>
	/// A device the engine finds disabled, misconfigured or otherwise not working.
	/// </summary>
	public class NonFunctionalDeviceAlert : AlertBase
	{
		private readonly Device device_;

		public NonFunctionalDeviceAlert( Device device )
			: base( "NonFunctionalDevice." + device.guid(), device.name(), AlertCategory.SYSTEM_ALERT )
		{
			device_ = device;
		}

		public Device Device
		{
			get { return device_; }
		}
	}
}
