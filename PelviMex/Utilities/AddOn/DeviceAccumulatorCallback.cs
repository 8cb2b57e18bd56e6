namespace PelviMex.Utilities.AddOn
{
	/// <summary>
	/// Called by IDevices.Accumulate once for each device found.
	/// </summary>
	public delegate void DeviceAccumulatorCallback(IProperties properties);
}
