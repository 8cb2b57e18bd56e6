using meldanix.helpers.externalinterfaces;
using meldanix.models.properties;

namespace meldanix.models.alerts
{
	/// <summary>
	/// The scheduled background scan is not running: its task is missing, misconfigured or
	/// turned off.
	/// </summary>
	public class ScheduledMaintenanceAlert : AlertBase
	{
		public ScheduledMaintenanceAlert()
			: base( "ScheduledMaintenance", MeldanixLocalization.GetString( "CUIWindow.scheduledMaintenanceAlertText" ), AlertCategory.INFORMATIVE_ALERT )
		{
		}
	}
}
