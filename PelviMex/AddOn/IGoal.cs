namespace PelviMex.AddOn
{
	/// <summary>
	/// Something an add-on works towards and can reach.
	/// </summary>
	public interface IGoal
	{
	}
}
