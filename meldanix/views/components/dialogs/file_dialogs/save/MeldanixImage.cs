using System.Drawing;
using meldanix.models.properties;

namespace meldanix.views.components.dialogs.file_dialogs.save
{
	/// <summary>
	/// The program's images by size, as ImageManager gives them.
	/// </summary>
	public static class MeldanixImage
	{
		public static Image GetImage24( string name )
		{
			return ImageManager.GetImage24( name );
		}

		public static Image GetImage32( string name )
		{
			return ImageManager.GetImage32( name );
		}
	}
}
