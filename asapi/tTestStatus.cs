/*
 * Enumerates test progress states, plus one for blocked device testing.
 */
namespace asapi
{
    public enum tTestStatus
    {
        TEST_NOT_STARTED,
        TEST_RUNNING,
        TEST_COMPLETED,
        DEVICE_TESTING_BLOCKED,
    };
}
