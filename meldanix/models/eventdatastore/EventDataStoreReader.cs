using System;
using meldanix.helpers.externalinterfaces;
using meldanix.models.datetime;

namespace meldanix.models.eventdatastore
{
	/// <summary>
	/// Answers the scriptlets' and pages' questions about past runs from the engine's event data
	/// store; the start hands it to EventDataStoreStorage. Each query opens the store anew, so
	/// runs the engine has logged since are found.
	/// </summary>
	public class EventDataStoreReader : EventDataStoreInterface
	{
		private const string HARDWARE_SCAN_SCRIPT = "hardwarescan";

		public asapi.ScriptLog GetMostRecentScheduledDiagResultLog()
		{
			return MostRecent( asapi.ApplicationRunType.Scheduled(), "" );
		}

		public asapi.ScriptLog GetMostRecentHardwareScan()
		{
			return MostRecent( asapi.ApplicationRunType.Scheduled(), HARDWARE_SCAN_SCRIPT );
		}

		public asapi.ScriptLog GetMostRecentManualDiagResultLog()
		{
			return MostRecent( asapi.ApplicationRunType.Manual(), "" );
		}

		public asapi.ScriptLog GetMostRecentDiagResultLog()
		{
			return MostRecent( asapi.ApplicationRunType.All(), "" );
		}

		public asapi.AlertLogList GetAlerts( TimeSpan timeFromNow, asapi.AlertType alertsToLookFor, uint maxNumber )
		{
			using ( asapi.EventDataStore store = new asapi.EventDataStore() )
				return store.alerts( Since( timeFromNow ), Now, alertsToLookFor, maxNumber );
		}

		public asapi.ScriptletLogList GetScriptletStatusResults( TimeSpan timeFromNow, asapi.ScriptletCategory category, asapi.ScriptletStatus status, string userName, int maxNumber )
		{
			using ( asapi.EventDataStore store = new asapi.EventDataStore() )
				return store.scriptletResults( Since( timeFromNow ), Now, category, status, userName, (uint)maxNumber );
		}

		public asapi.ScriptLogList GetScriptResults( TimeSpan timeFromNow, asapi.ApplicationRunType runType, string scriptName, uint maxNumber )
		{
			using ( asapi.EventDataStore store = new asapi.EventDataStore() )
				return store.scriptResults( Since( timeFromNow ), Now, runType, scriptName, maxNumber );
		}

		/// <summary>The newest run of the type (and script, unless the name is empty), or null.</summary>
		private static asapi.ScriptLog MostRecent( asapi.ApplicationRunType runType, string scriptName )
		{
			using ( asapi.EventDataStore store = new asapi.EventDataStore() )
			{
				asapi.ScriptLogList logs = store.scriptResults( new asapi.DateTime( 0 ), Now, runType, scriptName, 1 );
				return logs.size() > 0 ? logs.get( 0 ) : null;
			}
		}

		private static asapi.DateTime Now
		{
			get { return DateTimeUtility.ToAsapiDateTime( System.DateTime.Now ); }
		}

		private static asapi.DateTime Since( TimeSpan timeFromNow )
		{
			return DateTimeUtility.ToAsapiDateTime( System.DateTime.Now - timeFromNow );
		}
	}
}
