namespace PelviMex.AddOn
{
	/// <summary>
	/// Where on a view a set of navigation links goes (the primary links, the offers...).
	/// </summary>
	public interface IViewNavigationLinksLocationType
	{
	}
}
