/*
 * Two marker location types, each with a private constructor and a static Instance, so that single
 * object stands for its kind of view navigation link location.
 */
#region USING DIRECTIVES

using PelviMex.Actions;

#endregion

namespace PelviMex.AddOn
{

public class PrimaryViewNavigationLinks : IViewNavigationLinksLocationType, ITypeIsIdentity
{
	public static readonly IViewNavigationLinksLocationType Instance = new PrimaryViewNavigationLinks();

	private PrimaryViewNavigationLinks() { }
}

public class OfferViewNavigationLinks : IViewNavigationLinksLocationType, ITypeIsIdentity
{
	public static readonly IViewNavigationLinksLocationType Instance = new OfferViewNavigationLinks();

	private OfferViewNavigationLinks() { }
}

}
