using meldanix.models.properties;
using PelviMex.Actions;

namespace meldanix.controllers.actions.utility
{
	/// <summary>
	/// Opens Windows Help and Support at a search for the terms (all of it for none).
	/// </summary>
	public class ShowWindowsOSHelp : IAction
	{
		private readonly string searchTerms_;

		public ShowWindowsOSHelp( string searchTerms )
		{
			searchTerms_ = searchTerms;
		}

		public void Execute()
		{
			oswindowscsharp.LaunchVistaHelp( searchTerms_ );
		}

		public string HeaderString
		{
			get { return MeldanixLocalization.GetString( "Helppage.winhelp.title" ); }
		}

		public bool CanExecute()
		{
			return true;
		}
	}
}
