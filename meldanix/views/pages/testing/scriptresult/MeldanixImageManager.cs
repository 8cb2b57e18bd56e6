using System.Drawing;
using meldanix.models.properties;

namespace meldanix.views.pages.testing.scriptresult
{
	/// <summary>
	/// The program's images by size, as ImageManager gives them.
	/// </summary>
	public static class MeldanixImageManager
	{
		public static Image GetImage48( string name )
		{
			return ImageManager.GetImage48( name );
		}
	}
}
