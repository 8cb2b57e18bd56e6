using Microsoft.Win32;

namespace PelviMex.Utilities.SystemInformation.OperatingSystem
{
	/// <summary>
	/// The Windows firewall, as the registry says.
	/// </summary>
	public static class Firewall
	{
		private const string StandardProfileKey = @"HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\Services\SharedAccess\Parameters\FirewallPolicy\StandardProfile";

		/// <summary>
		/// True when the standard profile's EnableFirewall is 1.
		/// </summary>
		public static bool IsEnabled()
		{
			return 1.Equals(Registry.GetValue(StandardProfileKey, "EnableFirewall", null));
		}
	}
}
