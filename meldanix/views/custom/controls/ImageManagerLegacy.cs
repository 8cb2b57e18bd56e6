using System.Drawing;
using meldanix.models.properties;

namespace meldanix.views.custom.controls
{
	/// <summary>
	/// The older name of the program's image store: GetImage is ImageManager's.
	/// </summary>
	public static class ImageManagerLegacy
	{
		public static Image GetImage( string name )
		{
			return ImageManager.GetImage( name );
		}
	}
}
