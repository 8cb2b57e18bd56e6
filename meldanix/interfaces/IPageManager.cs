namespace meldanix.interfaces
{
	/// <summary>
	/// The cache of the pages that are built once and shown many times (ICachedPage).
	/// </summary>
	public interface IPageManager
	{
		/// <summary>
		/// The page of the factory's hash, built by the factory the first time.
		/// </summary>
		object getPage( IPageFactory factory );

		void preCachePages();

		void ClearCache();
	}
}
