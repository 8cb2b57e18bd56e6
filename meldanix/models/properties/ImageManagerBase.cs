using System;
using System.IO;

namespace meldanix.models.properties
{
	/// <summary>
	/// The program's images, by name, from the images folder beside the executable. A name may
	/// hold subfolders ("systemtools\\button_top") and is read as NAME.png unless it has an
	/// extension of its own. GetImage reads images\NAME; GetImageN reads images\NxN\NAME. An
	/// image that is not there is a blank placeholder of one plain mid-tone colour, of the size
	/// asked, 1x1 for GetImage.
	/// </summary>
	public static class ImageManagerBase<T, T2> where T2 : IImageFactory<T>, new()
	{
		private static readonly T2 factory_ = new T2();

		/// <summary>
		/// The images folder, ending with a separator.
		/// </summary>
		public static string ImagesFolder
		{
			get { return Path.Combine( AppDomain.CurrentDomain.BaseDirectory, "images" ) + Path.DirectorySeparatorChar; }
		}

		public static T GetImage( string name )
		{
			return Find( "", name, 1 );
		}

		public static T GetImage16( string name )
		{
			return GetSized( name, 16 );
		}

		public static T GetImage24( string name )
		{
			return GetSized( name, 24 );
		}

		public static T GetImage32( string name )
		{
			return GetSized( name, 32 );
		}

		public static T GetImage48( string name )
		{
			return GetSized( name, 48 );
		}

		public static T GetImage64( string name )
		{
			return GetSized( name, 64 );
		}

		private static T GetSized( string name, int size )
		{
			return Find( size + "x" + size, name, size );
		}

		private static T Find( string folder, string name, int blankSize )
		{
			string file = name.Replace( '\\', Path.DirectorySeparatorChar ).Replace( '/', Path.DirectorySeparatorChar );
			if ( Path.GetExtension( file ).Length == 0 )
			{
				file += ".png";
			}
			string path = Path.Combine( Path.Combine( ImagesFolder, folder ), file );
			return File.Exists( path ) ? factory_.FromFile( path ) : factory_.Blank( blankSize, blankSize );
		}
	}
}
