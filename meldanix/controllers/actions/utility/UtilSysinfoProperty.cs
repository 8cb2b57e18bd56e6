using asapi;

namespace meldanix.controllers.actions.utility
{
	/// <summary>
	/// Reads one property of the system information.
	/// </summary>
	public static class UtilSysinfoProperty
	{
		/// <summary>
		/// The property's value on the first device of the capability; "" when there is no such
		/// device or property.
		/// </summary>
		public static string GetProperty( DeviceCapability capability, string key )
		{
			Device device = asapicsharp.firstDevice( capability );
			if ( device == null )
			{
				return "";
			}
			DeviceProperty property = device.property( key );
			return property == null ? "" : property.value().toString();
		}
	}
}
