using System;

namespace meldanix.helpers.externalinterfaces
{
    /// <summary>
    /// The current state of the result.
    /// </summary>
    public enum State
    {
        /// <summary>
        /// The state is unknown.
        /// </summary>
        Unknown,

        /// <summary>
        /// A pending result does not yet have the result set on it but 
        /// is capable of returning true from the isComplete() method.
        /// </summary>
        Pending,

        /// <summary>
        /// An exception result has a complete result but the value of the 
        /// result is unobtainable as the result produced an exception when
        /// it was evaluated. The exception can be obtained through the 
        /// getException() method and is what should be thrown from the
        /// resultValue() method.
        /// </summary>
        Exception,

        /// <summary>
        /// A complete result has the result set on it and returns true from
        /// the isComplete() method.
        /// </summary>
        Complete,

        /// <summary>
        /// The result will not be available because the current situation
        /// prevents the test run from returning the result.  For example,
        /// if the test run was aborted.
        /// </summary>
        ResultNotYetAvailable,

        // The names DynamicCode uses: not run yet, run with a result, run into an exception, or
        // stopped until a device property is available.
        NotStarted = Unknown,
        Success = Complete,
        Failed = Exception,
        PropertyNotYetAvailable = ResultNotYetAvailable
    }
}
