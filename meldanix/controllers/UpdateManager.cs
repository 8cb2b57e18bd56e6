using meldanix.models.properties;

namespace meldanix.controllers
{
	/// <summary>
	/// The program's own updates, offered in the help menu. Nothing updates the program in the
	/// background here.
	/// </summary>
	public class UpdateManager
	{
		/// <summary>
		/// The help-menu item that checks for an update.
		/// </summary>
		public string DisplayUpdateText
		{
			get { return MeldanixLocalization.GetString( "settings.ApplicationUpdate.EnableText" ); }
		}

		public bool IsBackgroundUpdateInProgress
		{
			get { return false; }
		}
	}
}
