/*
 * Exposes the navigation links object of any type that holds one.
 */
namespace PelviMex.AddOn {
	public interface ILinksContainer {
		PelviMex.AddOn.IViewNavigationLinks ViewNavigationLinks { get; }
	}
}
