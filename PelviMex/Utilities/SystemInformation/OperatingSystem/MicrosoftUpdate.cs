using System;
using System.Globalization;
using Microsoft.Win32;

namespace PelviMex.Utilities.SystemInformation.OperatingSystem
{
	/// <summary>
	/// Windows Update, as the registry says: Automatic Updates' AUOptions (1 is never check) and
	/// the last successful install (Results\Install LastSuccessTime, "yyyy-MM-dd HH:mm:ss" UTC).
	/// </summary>
	public static class MicrosoftUpdate
	{
		private const string AutoUpdateKey = @"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\WindowsUpdate\Auto Update";

		public static bool HasBeenRun()
		{
			return LastSuccess() != null;
		}

		public static bool IsEnabled()
		{
			object options = Registry.GetValue(AutoUpdateKey, "AUOptions", null);
			return options is int && (int)options != 1;
		}

		/// <summary>
		/// Whole days since the last successful install; null when none is known.
		/// </summary>
		public static int? DaysSinceLastUpdate()
		{
			DateTime? last = LastSuccess();
			return last == null ? (int?)null : (int)(DateTime.UtcNow - last.Value).TotalDays;
		}

		private static DateTime? LastSuccess()
		{
			DateTime last;
			string text = Registry.GetValue(AutoUpdateKey + @"\Results\Install", "LastSuccessTime", null) as string;
			if (text != null && DateTime.TryParseExact(text, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out last))
			{
				return last;
			}
			return null;
		}
	}
}
