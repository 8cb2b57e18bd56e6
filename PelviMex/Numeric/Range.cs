/*
 * Immutable pair of integer bounds; the constructor stores min and max unchanged.
 */
namespace PelviMex.Numeric
{
	public struct Range
	{
		public readonly int Min;
		public readonly int Max;

		public Range(int min, int max)
		{
			Min = min;
			Max = max;
		}
	}
}
