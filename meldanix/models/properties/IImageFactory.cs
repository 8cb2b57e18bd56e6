namespace meldanix.models.properties
{
	/// <summary>
	/// Makes the images that ImageManagerBase hands out: one read from a file, or a blank one.
	/// </summary>
	public interface IImageFactory<T>
	{
		T FromFile( string path );
		T Blank( int width, int height );
	}
}
