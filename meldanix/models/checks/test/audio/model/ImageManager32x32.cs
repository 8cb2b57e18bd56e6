using System.Drawing;
using meldanix.models.properties;

namespace meldanix.models.checks.test.audio.model
{
	/// <summary>The program's images at 32 and 64 pixels, as ImageManager gives them.</summary>
	public static class ImageManager32x32
	{
		public static Image GetImage32( string name )
		{
			return ImageManager.GetImage32( name );
		}

		public static Image GetImage64( string name )
		{
			return ImageManager.GetImage64( name );
		}
	}
}
