using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace meldanix.models.properties
{
	/// <summary>
	/// Makes System.Drawing images for ImageManagerBase, and hands out its images by name.
	/// </summary>
	public class ImageManagerFactory : IImageFactory<Image>
	{
		/// <summary>
		/// The image is read into memory, so the file stays free.
		/// </summary>
		public Image FromFile( string path )
		{
			return new Bitmap( new MemoryStream( File.ReadAllBytes( path ) ) );
		}

		/// <summary>
		/// Plain mid-tone grey, over which text drawn in black or in white stays readable.
		/// </summary>
		public Image Blank( int width, int height )
		{
			Bitmap blank = new Bitmap( width, height, PixelFormat.Format32bppArgb );
			using ( Graphics g = Graphics.FromImage( blank ) )
			{
				g.Clear( Color.Gray );
			}
			return blank;
		}

		public static Image GetImage( string name )
		{
			return ImageManagerBase<Image, ImageManagerFactory>.GetImage( name );
		}

		public static Image GetImage16( string name )
		{
			return ImageManagerBase<Image, ImageManagerFactory>.GetImage16( name );
		}

		public static Image GetImage24( string name )
		{
			return ImageManagerBase<Image, ImageManagerFactory>.GetImage24( name );
		}

		public static Image GetImage32( string name )
		{
			return ImageManagerBase<Image, ImageManagerFactory>.GetImage32( name );
		}

		public static Image GetImage48( string name )
		{
			return ImageManagerBase<Image, ImageManagerFactory>.GetImage48( name );
		}

		public static Image GetImage64( string name )
		{
			return ImageManagerBase<Image, ImageManagerFactory>.GetImage64( name );
		}
	}
}
