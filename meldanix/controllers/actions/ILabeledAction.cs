namespace meldanix.controllers.actions
{
	/// <summary>
	/// An action with a short label of its own, beside its page header.
	/// </summary>
	public interface ILabeledAction
	{
		string Label { get; }
	}
}
