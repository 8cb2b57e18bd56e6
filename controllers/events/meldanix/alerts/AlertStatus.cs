using meldanix.helpers.externalinterfaces;
using meldanix.models.messages;

namespace controllers.events.meldanix.alerts
{
	/// <summary>
	/// The alert state of the home page: high priority while a critical message waits for the
	/// user, low priority while another alert message does, regular otherwise.
	/// </summary>
	public static class AlertStatus
	{
		/// <summary>
		/// onChange is called once, at the next change of the messages.
		/// </summary>
		public static MessageAlertType Get( ExecuteOperationDelegate onChange )
		{
			MessageAlertType status = MessageAlertType.REGULAR;
			foreach ( PanelMessage message in MessageCollection.Instance.GetAlertMessages( onChange ) )
			{
				if ( message.AlertType > status )
				{
					status = message.AlertType;
				}
			}
			return status;
		}
	}
}
