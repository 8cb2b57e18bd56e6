namespace PelviMex.Utilities.AddOn
{
	/// <summary>
	/// The goal reached when the loader has gathered the system information
	/// (Core.Instance.SystemInformation).
	/// </summary>
	public class SystemInformationGathered
	{
	}
}
