namespace meldanix.controllers.actions
{
	/// <summary>
	/// Marks the actions that show a page of scriptlet solutions.
	/// </summary>
	public interface IPageWithSolutionsAction
	{
	}
}
