namespace PelviMex.SystemInformation
{
	/// <summary>
	/// The system information add-ons read (Core.Instance.SystemInformation): the devices
	/// gathered, what they tell of the operating system, and the last hardware scan.
	/// </summary>
	public class SystemInformationSnapshot
	{
		private readonly Devices devices;

		public SystemInformationSnapshot(Devices devices)
		{
			this.devices = devices;
			OS = new OperatingSystemInformation(devices);
		}

		/// <summary>
		/// Takes the devices the engine has enumerated.
		/// </summary>
		public static SystemInformationSnapshot Gather()
		{
			return new SystemInformationSnapshot(PelviMex.SystemInformation.Devices.FromEngine());
		}

		public IDevices Devices
		{
			get { return devices; }
		}

		public OperatingSystemInformation OS { get; private set; }

		public IHardwareScanInfo HardwareScan()
		{
			return HardwareScanInfo.MostRecent();
		}
	}
}
