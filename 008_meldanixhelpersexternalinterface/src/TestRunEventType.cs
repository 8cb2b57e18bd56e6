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
        TEST_PROGRESS_MESSAGE
    }
}
