namespace PelviMex.AddOn
{
	/// <summary>
	/// The status of an action item (an add-on's or a scriptlet's, and of their checks). Each
	/// group of names below is one status under the names its callers use; the values run from
	/// the best to the least known.
	/// </summary>
	public enum ActionItemStatus
	{
		Pass = 0,
		PASS = Pass,
		Good = Pass,
		ALL_GOOD_AI = Pass,
		StickyPass = Pass,

		Information = 1,
		INFO_AI = Information,

		Warning = 2,
		WARNING = Warning,
		Recommended = Warning,
		ATTENTION_RECOMMENDED_AI = Warning,
		StickyCaution = Warning,

		Fail = 3,
		FAIL = Fail,
		Failed = Fail,
		Critical = Fail,
		Alert = Fail,
		ERROR_AI = Fail,
		StickyFail = Fail,
		meldanixScriptletFoundSomethingSerious = Fail,

		StickyDisabled = 4,

		/// <summary>A serious finding the user chose not to be told about.</summary>
		meldanixScriptletFoundSomethingSeriousButTheUserDoesntCare = 5,

		/// <summary>A problem the user chose to ignore.</summary>
		meldanixScriptletProblemWasIgnored = 6,

		NotAvailable = 7,
		NOT_THERE = NotAvailable,
		Unrecognized = NotAvailable,
		UNABLE_TO_DETERMINE_AI = NotAvailable,

		NotRunning = 8,
		NOT_YET_DONE = NotRunning,
		StickyNotEvaluated = NotRunning
	}
}
