using PelviMex.AddOn;

namespace PelviMex.Utilities.AddOn.Navigation
{
	/// <summary>
	/// A navigation link drawn as a button.
	/// </summary>
	public class Button : IViewNavigationLink
	{
		public string Label { get; set; }

		public NavigationLinkStyle SuggestedStyle
		{
			get { return NavigationLinkStyle.Button; }
		}
	}
}
