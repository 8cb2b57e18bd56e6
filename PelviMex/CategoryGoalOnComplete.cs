namespace PelviMex
{
	/// <summary>
	/// Called when a category's goal (loading or loaded) is reached.
	/// </summary>
	public delegate void CategoryGoalOnComplete();
}
