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
        MISSING_ITEM_TEST_RUN
    }


    /// <summary>
    /// Event payload for script state changes; Type says which change happened.
    /// </summary>
    public interface ScriptStateChangeEventInterface
    {
        ScriptEventType Type { get; }
    }
}
