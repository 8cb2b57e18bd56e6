using meldanix.models.properties;
using PelviMex.Actions;

namespace meldanix.controllers.actions.testing
{
	/// <summary>
	/// Unlocks the navigation of the headers and pages after a run.
	/// </summary>
	public class EnableControlsAction : IAction
	{
		public void Execute()
		{
			MainController.Instance.EnableNavigation( true );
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
