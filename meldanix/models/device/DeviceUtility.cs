using System.Drawing;
using asapi;
using meldanix.models.properties;

namespace meldanix.models.device
{
	/// <summary>What the device pages show of a device and whether they let it be tested.</summary>
	public static class DeviceUtility
	{
		/// <summary>A device can be tested when it works and has a test.</summary>
		public static bool CanRunTests( Device device )
		{
			return device.deviceState().operatorEquals( DeviceState.FUNCTIONAL() ) && device.firstTest() != null;
		}

		/// <summary>A device is listed when it has a test, or when it does not work (to say so).</summary>
		public static bool DisplayDevice( Device device )
		{
			return device.firstTest() != null || device.deviceState().operatorNotEquals( DeviceState.FUNCTIONAL() );
		}

		/// <summary>Why a device cannot be tested, in place of its "run test" link.</summary>
		public static string DeviceStatus( Device device )
		{
			return MeldanixLocalization.GetString( "DISABLED" );
		}

		public static Image GetDeviceImage( Device device, string iconName )
		{
			return ImageManager.GetImage48( iconName );
		}
	}
}
