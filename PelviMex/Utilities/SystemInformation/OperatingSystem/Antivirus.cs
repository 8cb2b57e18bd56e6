namespace PelviMex.Utilities.SystemInformation.OperatingSystem
{
	/// <summary>
	/// The antivirus program, from the engine's VirusScanner device: DisplayName, and ProductState
	/// as Windows Security Center encodes it (0x1000 set: scanning on; 0x10 set: definitions out of
	/// date).
	/// </summary>
	public static class Antivirus
	{
		public static bool IsInstalled()
		{
			return !string.IsNullOrEmpty(Core.Instance.SystemInformation.Devices.GetFirstProperty("VirusScanner", "DisplayName"));
		}

		public static bool IsScanningAllowed()
		{
			int? state = ProductState();
			return state != null && (state.Value & 0x1000) != 0;
		}

		public static bool IsUpToDate()
		{
			int? state = ProductState();
			return state != null && (state.Value & 0x10) == 0;
		}

		private static int? ProductState()
		{
			int state;
			if (int.TryParse(Core.Instance.SystemInformation.Devices.GetFirstProperty("VirusScanner", "ProductState"), out state))
			{
				return state;
			}
			return null;
		}
	}
}
