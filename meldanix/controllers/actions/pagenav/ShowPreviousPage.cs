using meldanix.models.properties;
using PelviMex.Actions;

namespace meldanix.controllers.actions.pagenav
{
	/// <summary>
	/// Goes back to the page before the current one (a scriptlet's back button).
	/// </summary>
	public class ShowPreviousPage : IAction
	{
		public void Execute()
		{
			MainController.Instance.ActionManager.PageHistory.GotoPreviousPage();
		}

		public string HeaderString
		{
			get { return MeldanixLocalization.GetString( "back" ); }
		}

		public bool CanExecute()
		{
			return true;
		}
	}
}
