namespace PelviMex.Utilities.AddOn
{
	/// <summary>
	/// The properties of one device, as read by a DeviceAccumulatorCallback. A property that the
	/// device lacks (or that was not asked for) reads as null.
	/// </summary>
	public interface IProperties
	{
		string GetStringValue(string name);
		bool? GetBoolValue(string name);
		int? GetIntValue(string name);
	}
}
