namespace PelviMex.Actions
{
	/// <summary>
	/// The factory a view controller hands out for the actions of its pages. Its callers only
	/// hold it; meldanix.controllers.actions.ActionFactory implements it together with
	/// ActionFactoryInterface, which carries the Create methods.
	/// </summary>
	public interface IActionFactory
	{
	}
}
