using meldanix.models.properties;
using meldanix.views.custom.utilities;
using PelviMex.Actions;

namespace meldanix.views.contextmenu
{
	/// <summary>
	/// The help menu's check for program updates: asks whether to look for a newer version and,
	/// on OK, starts the program's updater when it is installed (ApplicationUpdate); with
	/// exitOnUpdate the program then ends so that the updater can replace it. Nothing is bought
	/// or unlocked here.
	/// </summary>
	public class ShowUpgradeDialog : IAction
	{
		private readonly bool exitOnUpdate_;

		public ShowUpgradeDialog( bool exitOnUpdate )
		{
			exitOnUpdate_ = exitOnUpdate;
		}

		public void Execute()
		{
			using ( ApplicationUpdate dialog = new ApplicationUpdate( MeldanixLocalization.GetString( "ApplicationUpdate.checkNow" ), "",
				MeldanixLocalization.GetString( "cancel" ), true, exitOnUpdate_ ) )
			{
				dialog.ShowDialog();
			}
		}

		public string HeaderString
		{
			get { return MeldanixLocalization.GetString( "settings.ApplicationUpdate.EnableText" ); }
		}

		public bool CanExecute()
		{
			return true;
		}
	}
}
