namespace meldanix.helpers.externalinterfaces
{
    /// <summary>
    /// Member order sets the numeric values, so add new members only at the end.
    /// </summary>
    public enum ScriptEventType
    {
        SCRIPT_START,
        PASS_START,
        PASS_FINISHED,
        SCRIPT_ABORTING,
        SCRIPT_ABORTED,
        SCRIPT_MAX_TIME_EXCEEDED,
        SCRIPT_FINISHED,
        SCRIPT_EVENT,
        TEST_PROGRESS_MESSAGE,
        ENGINE_SHUTDOWN,
        SCRIPT_FINAL_SUMMARY,
        MISSING_ITEM_TEST_RUN,

        // The names the pages use, one for each event above they wait for: the script ended,
        // it was aborted (or failed before its end), its percent complete moved.
        Finished = SCRIPT_FINISHED,
        FINISHED = SCRIPT_FINISHED,
        SCRIPT_END = SCRIPT_FINISHED,
        SCRIPT_COMPLETE = SCRIPT_FINISHED,
        SCRIPT_FINISHING = SCRIPT_FINISHED,
        eSET_SCRIPT_STATE_COMPLETED = SCRIPT_FINISHED,
        Aborted = SCRIPT_ABORTED,
        FORCED_ABORT = SCRIPT_ABORTED,
        SCRIPT_FAILURE = SCRIPT_ABORTED,
        SCRIPT_UPDATED = SCRIPT_EVENT,
        PERCENT_COMPLETE = SCRIPT_EVENT,
        SCRIPT_PERCENT_COMPLETE_UPDATED = SCRIPT_EVENT,
        eSET_SCRIPT_STATE_PERCENT = SCRIPT_EVENT
    }


    /// <summary>
    /// Event payload for script state changes; Type says which change happened.
    /// </summary>
    public interface ScriptStateChangeEventInterface
    {
        ScriptEventType Type { get; }
    }
}
