namespace PelviMex.Utilities.AddOn.Navigation
{
	/// <summary>
	/// Something shown under a label.
	/// </summary>
	public interface ILabeled
	{
		string Label { get; }
	}
}
