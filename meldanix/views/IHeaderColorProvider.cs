using System.Drawing;

namespace meldanix.views
{
	/// <summary>
	/// A page that tells the header which colour to take while it shows.
	/// </summary>
	public interface IHeaderColorProvider
	{
		Color HeaderColor();
	}
}
