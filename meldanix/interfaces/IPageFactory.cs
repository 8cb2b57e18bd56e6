namespace meldanix.interfaces
{
	/// <summary>
	/// Makes one kind of cached page. The page manager keeps one page per hash, so two factories
	/// that give the same hash share a page.
	/// </summary>
	public interface IPageFactory
	{
		string getHash();

		object getNewPage();
	}
}
