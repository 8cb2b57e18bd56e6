using System.Collections.Generic;
using asapi;
using meldanix.helpers.externalinterfaces;

namespace meldanix.models.alerts
{
	/// <summary>
	/// An alert the diagnostic engine raised (a failed test, a driver problem...), with the tips
	/// it gives to solve it.
	/// </summary>
	public class EngineAlert : AlertBase
	{
		private readonly asapi.Alert alert_;
		private readonly List<Tip> tips_ = new List<Tip>();

		public EngineAlert( asapi.Alert alert )
			: base( alert.key(), alert.title(), CategoryOf( alert.type() ) )
		{
			alert_ = alert;
			for ( uint i = 0; i < alert.tipCount(); i++ )
			{
				tips_.Add( alert.tip( i ) );
			}
		}

		public override asapi.Alert Alert
		{
			get { return alert_; }
		}

		public override List<Tip> Tips
		{
			get { return new List<Tip>( tips_ ); }
		}

		/// <summary>
		/// A critical alert comes first, a message last; the rest are problems of the system.
		/// </summary>
		private static AlertCategory CategoryOf( AlertType type )
		{
			if ( type.operatorEquals( AlertType.CRITICAL() ) )
			{
				return AlertCategory.CRITICAL_ALERT;
			}
			if ( type.operatorEquals( AlertType.MESSAGE() ) )
			{
				return AlertCategory.INFORMATIVE_ALERT;
			}
			return AlertCategory.SYSTEM_ALERT;
		}
	}
}
