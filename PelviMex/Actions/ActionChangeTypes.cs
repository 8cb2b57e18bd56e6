namespace PelviMex.Actions
{
	/// <summary>
	/// What running an action changes, as the GAPI text form of an action states it.
	/// </summary>
	public enum ActionChangeTypes
	{
		None,
		Page,
		Subpage,
		HardwareTestResult,
		ManualChange
	}

	/// <summary>
	/// An action that states its own change type instead of the one GAPI derives from its kind.
	/// </summary>
	public interface IActionChangeType
	{
		ActionChangeTypes ActionChangeType { get; }
	}
}
