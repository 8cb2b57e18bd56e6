/*
 * Holds two values in public, reassignable first and second fields.
 */
namespace meldanix.helpers.externalinterfaces
{
	public class Pair<FirstT,SecondT>
	{
		public FirstT first;
		public SecondT second;

		public Pair(FirstT f,SecondT s)
		{
			this.first = f;
			this.second = s;
		}
	}
	
}
