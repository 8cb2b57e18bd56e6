/*
 * Pairs a test-run event type with information on that test run.
 */
using System;

using asapi;

namespace meldanix.helpers.externalinterfaces
{
    public interface TestStateArgsInterface
    {
        TestRunEventType Type { get; }
        TestRunInfo TestRunInfo { get; }
    }
}
