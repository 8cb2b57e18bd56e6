using meldanix.models.properties;
using PelviMex.Actions;

namespace meldanix.controllers.actions.testing
{
	/// <summary>
	/// Locks the navigation of the headers and pages while a run needs the window to itself.
	/// </summary>
	public class DisableControlsAction : IAction
	{
		public void Execute()
		{
			MainController.Instance.EnableNavigation( false );
		}

		public string HeaderString
		{
			get { return MeldanixLocalization.GetString( "title" ); }
		}

		public bool CanExecute()
		{
			return true;
		}
	}
}
