using System.Collections.Generic;
using asapi;
using meldanix.helpers.externalinterfaces;
using PelviMex.AddOn;


namespace meldanix.helpers.externalinterfaces
{
	/// <summary>
	///  Alert importance taxonomy
	/// </summary>
	public enum AlertCategory : int
	{
		/// <summary>
		/// Underlying values are 0 to 2 in order of importance, so CRITICAL_ALERT (0) sorts first
		/// in ascending order.
		/// </summary>
		CRITICAL_ALERT, SYSTEM_ALERT, INFORMATIVE_ALERT  // ordered from most to least important
	};

	/// <summary>
	/// An alert is our abstraction of a single "high level" alert.  Alert levels are
	///		INFORMATIVE
	///		ALERT		- unhealthy solution
	///		BRIGHTLIGHT - critical/emergency
	/// We have read only access to the underlying asapi.Alert object as well as
	/// its collection of asapi.Tip instances.  
	/// 
	/// Note: A ACTION_FIX may be a list generate html, in which we might have to 
	/// look into the html and update this class as necessary to reflect what scriptlets
	/// are part of the alert.
	/// </summary>
	public interface IAlert
	{
		string              Title {get; }
		bool                Show {get; }	// True if this alert should be shown
		bool                Viewed {get; set; }
		AlertCategory 	    AlertCategory { get; }

		/// <summary>
		///  The alert, our underlying abstraction (Read only)
		/// </summary>
		Alert				Alert { get; }  

		/// <summary>
		/// Zero or more troubleshooting scripts.  (Read only)
		/// </summary>
		List<Tip>			Tips { get; }
	}

	/// <summary>
	///  Our interface to the AlertsCache
	/// </summary>
	public interface AlertsCacheInterface
	{
        // Clear all known check results
		void ClearCheckResults();
        
		// A serverside scriptlet changed status
		void RegisterScriptletStatus(
			string          keyName
			, ActionItemStatus  ais
			, string        HealthOrSecurityName
			, double        priority
			);

		/// <summary>
		/// Results are described through CheckResultInterface, whose Status is an ActionItemStatus.
		/// </summary>
		void RegisterCheckResult(CheckResultInterface newResult);

		/// <summary>
		/// Reset the alerts cache, engine restart or revert to defaults
		/// </summary>
		void Reset();

		List<IAlert> EngineAlerts { get; }
		/// <summary>
		/// Observers get no arguments and must read EngineAlerts again after a change. To
		/// unobserve, pass the same delegate instance.
		/// </summary>
		void ObserveAlertsCacheChanges(AlertsCacheChangedDelegate onChange);
		void UnobserveAlertsCacheChanges(AlertsCacheChangedDelegate onChange);

	}

	public delegate void AlertsCacheChangedDelegate();

	/// <summary>
	/// Unknown is 0, the value of an unassigned CheckResultStatus.
	/// </summary>
	public enum CheckResultStatus
	{
			Unknown
		, Unavailable
		, Ignored
		, NotRelevant
		, Fail
		, Pass
		// The names the scriptlets use. A check's own result: true is a fact, false a failure; a check
		// that could not answer, whose script failed or was aborted has no pass or fail.
		, RESULT_BASED_ON_FACT = Pass
		, RESULT_TRUE_BUT_NOT_CERTAIN = Fail
		, CANT_ANSWER_YES_OR_NO = Unavailable
		, SCRIPT_FAILED
		, ABORTED
		// A check as a scriptlet reports it: no result yet (or no such check), passed, failed
		// and shown, or failed and ignored by the user.
		, UnknownCheckResult = Unknown
		, Passed = Pass
		, Failed = Fail
		, PresentedCheckFailed = Fail
		, IgnoredCheckFailed = Ignored
	}

	public interface CheckResultInterface
	{
		string              Name { get; }
		/// <summary>
		/// Uses ActionItemStatus, not CheckResultStatus.
		/// </summary>
		ActionItemStatus    Status { get; }
		/// <summary>
		/// A count of issues found, separate from the pass or fail Status.
		/// </summary>
		int                 IssueCount { get; }
		bool                IsIgnored { get; }
	}
}
