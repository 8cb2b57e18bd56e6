/*
 * A goal that reports whether its check passed and whether it is ignored.
 */
namespace PelviMex.AddOn
{
	public interface IActionItemStatusCheck : IGoal
	{
		bool Passed { get; }
		bool IsIgnored { get; }
	}
}
