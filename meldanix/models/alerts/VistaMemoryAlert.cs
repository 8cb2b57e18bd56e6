using System;
using meldanix.helpers.externalinterfaces;
using meldanix.models.properties;

namespace meldanix.models.alerts
{
	/// <summary>
	/// A memory problem that the Windows memory diagnostic found (a failed event in its log).
	/// </summary>
	public class VistaMemoryAlert : AlertBase
	{
		private readonly MemoryDiagnosticEvent event_;

		public VistaMemoryAlert( MemoryDiagnosticEvent diagnosticEvent )
			: base( "VistaMemory." + DateText( diagnosticEvent.dateTime() ),
				String.Format( MeldanixLocalization.GetString( "alert.VistaMemory.message" ), DateText( diagnosticEvent.dateTime() ) ),
				AlertCategory.SYSTEM_ALERT )
		{
			event_ = diagnosticEvent;
		}

		public MemoryDiagnosticEvent MemoryDiagnosticEvent
		{
			get { return event_; }
		}

		internal static string DateText( EventDateTime time )
		{
			return new DateTime( (int)time.year(), (int)time.month(), (int)time.day() ).ToLongDateString();
		}
	}
}
