namespace meldanix.models.properties
{
	/// <summary>
	/// The program's images by name: the other name its callers give ImageManagerFactory.
	/// </summary>
	public class ImageManager : ImageManagerFactory
	{
	}
}
