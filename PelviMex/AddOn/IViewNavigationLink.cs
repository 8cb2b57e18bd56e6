namespace PelviMex.AddOn
{
	/// <summary>
	/// A link or button a template draws under an add-on's content.
	/// </summary>
	public interface IViewNavigationLink
	{
		string Label { get; }
		NavigationLinkStyle SuggestedStyle { get; }
	}
}
