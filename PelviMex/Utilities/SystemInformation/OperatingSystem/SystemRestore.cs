using System;
using System.Collections.Generic;
using System.Globalization;
using Microsoft.Win32;

namespace PelviMex.Utilities.SystemInformation.OperatingSystem
{
	/// <summary>
	/// System Restore: whether it is on (the registry's SystemRestore key, DisableSR not 1) and the
	/// date of the newest restore point (the engine's SystemRestorePoint devices, CreationTime).
	/// </summary>
	public static class SystemRestore
	{
		private const string SystemRestoreKey = @"SOFTWARE\Microsoft\Windows NT\CurrentVersion\SystemRestore";

		public static bool IsEnabled()
		{
			using (RegistryKey key = Registry.LocalMachine.OpenSubKey(SystemRestoreKey))
			{
				return key != null && !1.Equals(key.GetValue("DisableSR"));
			}
		}

		/// <summary>
		/// DateTime.MinValue when there is no restore point.
		/// </summary>
		public static DateTime LastDate()
		{
			DateTime last = DateTime.MinValue;
			Core.Instance.SystemInformation.Devices.Accumulate("SystemRestorePoint", new List<string> { "CreationTime" }, properties =>
			{
				DateTime created;
				if (DateTime.TryParse(properties.GetStringValue("CreationTime"), CultureInfo.InvariantCulture, DateTimeStyles.None, out created) && created > last)
				{
					last = created;
				}
			}, new List<string>());
			return last;
		}
	}
}
