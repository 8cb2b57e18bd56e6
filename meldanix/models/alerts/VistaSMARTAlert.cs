using System;
using meldanix.helpers.externalinterfaces;
using meldanix.models.properties;

namespace meldanix.models.alerts
{
	/// <summary>
	/// A disk problem that Windows' disk diagnostic (SMART) found (a failed event in its log).
	/// </summary>
	public class VistaSMARTAlert : AlertBase
	{
		private readonly DiskDiagnosticEvent event_;

		public VistaSMARTAlert( DiskDiagnosticEvent diagnosticEvent )
			: base( "VistaSMART." + diagnosticEvent.diskHardwareId() + "." + VistaMemoryAlert.DateText( diagnosticEvent.dateTime() ),
				String.Format( MeldanixLocalization.GetString( "alert.VistaSmart.message" ),
					VistaMemoryAlert.DateText( diagnosticEvent.dateTime() ), diagnosticEvent.diskFriendlyName() ),
				AlertCategory.SYSTEM_ALERT )
		{
			event_ = diagnosticEvent;
		}

		public DiskDiagnosticEvent DiskDiagnosticEvent
		{
			get { return event_; }
		}
	}
}
