using System;
using asapi;

namespace meldanix.helpers.externalinterfaces
{
	/// <summary>
	/// Interface to the data store.
	/// 
	/// Note - these LogLists may return null if the given
	/// request has never been completed or only completed
	/// 
	/// Also note that these GetX methods may cause the EventDataStore
	/// to fetch data which will make them slow and should only be
	/// called in non blocking threads.
	/// 
	/// </summary>
	public interface EventDataStoreInterface
	{
		/// <summary>
		/// Any of these may return null when no matching run exists, and may block while data is
		/// fetched.
		/// </summary>
		asapi.ScriptLog GetMostRecentScheduledDiagResultLog();		// From the most recent "scheduled" diagnostics
		asapi.ScriptLog GetMostRecentHardwareScan();				// From the most recent "scheduled" hardware scan
		asapi.ScriptLog GetMostRecentManualDiagResultLog();			// From the most recent manual diagnostics
		asapi.ScriptLog GetMostRecentDiagResultLog();				// From the most recent of either (scheduled or manual)

		/// <summary>
		/// timeFromNow counts back from the present. 180 days is 180 × 24 = 4320 hours.
		/// </summary>
		asapi.AlertLogList GetAlerts(							    // A list of Alert rollups within the timeframe specified
			TimeSpan			timeFromNow,						// Time from now to consider, typically as high as 4320 hours (180 days)
			AlertType			alertsToLookFor,			        // Type of alert to look for (AlertType.BrightLight for Critical alerts
			uint				maxNumber);							// If the server has more then this number, only maxNumber is returned

		/// <summary>
		/// maxNumber is an int here but a uint in the other queries.
		/// </summary>
		asapi.ScriptletLogList GetScriptletStatusResults(			// A list of scriptlet results matching the request
			TimeSpan			timeFromNow,
			asapi.ScriptletCategory		category,
			asapi.ScriptletStatus		status,
			string              userName,                       	// Specify "" to get all user names
			int					maxNumber);

		/// <summary>
		/// Results are filtered by runType and by scriptName together.
		/// </summary>
		asapi.ScriptLogList	GetScriptResults(							// A list of script results matching the request
			TimeSpan			timeFromNow,
			asapi.ApplicationRunType	runType,
			string				scriptName,
			uint				maxNumber);
	}
}
