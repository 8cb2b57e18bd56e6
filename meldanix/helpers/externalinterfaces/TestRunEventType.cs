namespace meldanix.helpers.externalinterfaces
{
    /// <summary>
    /// Member order sets the numeric values, so add new members only at the end. TESTING_ABORTING
    /// comes before TESTING_ABORTED, and TESTING_NOT_STARTED is used in place of TESTING_START for
    /// runs canceled before they begin.
    /// </summary>
    public enum TestRunEventType
    {
        /// <summary>
        /// Indicates a test run is starting.
        /// </summary>
        TESTING_START,

        /// <summary>
        /// The test run is being aborted.
        /// </summary>
        TESTING_ABORTING,

        /// <summary>
        /// Indicates that the test run was aborted.
        /// </summary>
        TESTING_ABORTED,

        /// <summary>
        /// Indicates the test run finished.
        /// </summary>
        TESTING_FINISHED,

        /// <summary>
        /// Indicates the test run was canceled before it was even started.
        /// </summary>
        TESTING_NOT_STARTED,

        /// <summary>
        /// Indicates an event occurred in a test that is waiting.
        /// </summary>
        TEST_EVENT,

        /// <summary>
        /// Indicates the test percent complete has been adjusted and interested parties (like status bars)
        /// should update themselves.
        /// </summary>
        TEST_PERCENT_COMPLETE,

        /// <summary>
        /// Indicates a progress message has been sent from a test run.
        /// </summary>
        TEST_PROGRESS_MESSAGE,

        // The names the pages use, one for each event above.
        STARTED = TESTING_START,
        STARTING = TESTING_START,
        RUN_START = TESTING_START,
        TEST_RUN_STARTED = TESTING_START,
        TEST_STARTED_EVENT = TESTING_START,
        TEST_RUNNING = TESTING_START,
        COMPLETE = TESTING_FINISHED,
        TEST_FINISHED_EVENT = TESTING_FINISHED,
        TEST_RUN_FINISHED = TESTING_FINISHED,
        STOPPED = TESTING_ABORTED,
        TEST_CANCELLED_EVENT = TESTING_ABORTED,
        TEST_RUN_CANCELLED = TESTING_ABORTED,
        // A test that crashed or ran out of time ends as an aborted one.
        TEST_CRASHED_EVENT = TESTING_ABORTED,
        TIMEDOUT = TESTING_ABORTED,
        // A paused test waits on an event.
        TEST_RUN_PAUSED = TEST_EVENT,
        PROGRESS = TEST_PERCENT_COMPLETE,
        TEST_PERCENTCOMPLETED_EVENT = TEST_PERCENT_COMPLETE,
        TEST_RUN_PERCENT_COMPLETE = TEST_PERCENT_COMPLETE,
        MESSAGE = TEST_PROGRESS_MESSAGE,
        RUNNING = TEST_PROGRESS_MESSAGE,
        CHANGED_PHASE = TEST_PROGRESS_MESSAGE,
        PROGRESS_UPDATE = TEST_PROGRESS_MESSAGE,
        TEST_LOGGING = TEST_PROGRESS_MESSAGE,
        TEST_PROGRESSINFO_EVENT = TEST_PROGRESS_MESSAGE,
        TEST_RUN_PROGRESS_INFORMATION_EVENT = TEST_PROGRESS_MESSAGE
    }
}
