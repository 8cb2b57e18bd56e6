namespace PelviMex.Utilities.AddOn
{
	/// <summary>
	/// Something ordered by priority; the higher comes first.
	/// </summary>
	public interface IPriority
	{
		double Priority { get; }
	}
}
