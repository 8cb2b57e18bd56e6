using asapi;
using meldanix.models.properties;
using PelviMex.Actions;

namespace meldanix.controllers.actions.utility
{
	/// <summary>
	/// Refreshes the hardware list: the machine is enumerated again, from scratch when
	/// shouldReset is set, and the view rebuilds its cached pages when it ends. No splash screen
	/// is shown here, whatever showSplash says.
	/// </summary>
	public class EnumerateHardwareAction : IAction
	{
		private readonly bool shouldReset_;

		public EnumerateHardwareAction( bool showSplash, bool shouldReset )
		{
			shouldReset_ = shouldReset;
		}

		public void Execute()
		{
			MainController.Instance.EnumerationManager.Enumerate( DeviceCapability.ALL(), shouldReset_ );
		}

		public string HeaderString
		{
			get { return MeldanixLocalization.GetString( "CUIWindow.refreshToolTip" ); }
		}

		public bool CanExecute()
		{
			return true;
		}
	}
}
