using System.Collections.Generic;
using System.Linq;
using Microsoft.Win32;

namespace PelviMex.Utilities.SystemInformation.OperatingSystem
{
	/// <summary>
	/// The folders and printers this machine shares, from the Server service's Shares key: each
	/// value is a share, its "Type=" line 0 for a folder and 1 for a printer.
	/// </summary>
	public static class NetworkShare
	{
		private const string SharesKey = @"SYSTEM\CurrentControlSet\Services\LanmanServer\Shares";

		public static List<string> GetFileShares()
		{
			return SharesOfType("0");
		}

		public static List<string> GetPrinterShares()
		{
			return SharesOfType("1");
		}

		private static List<string> SharesOfType(string type)
		{
			var shares = new List<string>();
			using (RegistryKey key = Registry.LocalMachine.OpenSubKey(SharesKey))
			{
				if (key != null)
				{
					foreach (string name in key.GetValueNames())
					{
						var lines = key.GetValue(name) as string[];
						if (lines != null && lines.Contains("Type=" + type))
						{
							shares.Add(name);
						}
					}
				}
			}
			return shares;
		}
	}
}
