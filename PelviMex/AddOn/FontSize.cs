/*
 * Relative text sizes a span can carry; Regular is the first member, so it is the default value.
 */
namespace PelviMex.AddOn
{
	public enum FontSize
	{
		Regular,
		Small,
		Smaller,
		Large,
		Larger
	}
}
