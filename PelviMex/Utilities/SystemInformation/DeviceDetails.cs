using System.Globalization;
using System.Text.RegularExpressions;

namespace PelviMex.Utilities.SystemInformation
{
	/// <summary>
	/// Details of the machine read from the gathered system information.
	/// </summary>
	public static class DeviceDetails
	{
		/// <summary>
		/// The System device's TotalMemory in gigabytes (2^30 bytes): a number of bytes, or a number
		/// followed by KB, MB, GB or TB; 0 when it is missing or unreadable.
		/// </summary>
		public static double MemorySizeInGB()
		{
			string memory = Core.Instance.SystemInformation.Devices.GetFirstProperty("System", "TotalMemory", false);
			Match m = Regex.Match(memory, @"^\s*([0-9.]+)\s*([KMGT]?)B?", RegexOptions.IgnoreCase);
			double size;
			if (!m.Success || !double.TryParse(m.Groups[1].Value, NumberStyles.Float, CultureInfo.InvariantCulture, out size))
			{
				return 0;
			}
			int power = "KMGT".IndexOf(m.Groups[2].Value.ToUpperInvariant()) + 1;
			if (m.Groups[2].Value.Length == 0)
			{
				power = 0;
			}
			return size * System.Math.Pow(1024, power) / System.Math.Pow(1024, 3);
		}
	}
}
