using System.Drawing;
using meldanix.models.properties;

namespace meldanix.controllers.actions.gui
{
	/// <summary>
	/// The 16-pixel images of the tip rows.
	/// </summary>
	public static class ImageManager16
	{
		public static Image GetImage16( string name )
		{
			return ImageManagerFactory.GetImage16( name );
		}
	}
}
