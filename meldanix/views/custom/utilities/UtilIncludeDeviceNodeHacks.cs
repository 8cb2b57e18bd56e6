using asapi;

namespace meldanix.views.custom.utilities
{
	/// <summary>
	/// Which devices the device lists show: not those the engine could give no type.
	/// </summary>
	public static class UtilIncludeDeviceNodeHacks
	{
		public static bool IncludeDeviceNode( DeviceNode deviceNode )
		{
			DeviceCapability type = deviceNode.device().deviceType();
			return type != null && type.operatorNotEquals( DeviceCapability.INVALID() ) && type.operatorNotEquals( DeviceCapability.NIL() );
		}
	}
}
