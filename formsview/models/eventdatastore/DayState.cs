/*
 * Names eight states a day can take; without explicit values, they are numbered 0 to 7 in
 * declaration order.
 */
namespace formsview.models.eventdatastore
{
    public enum DayState
    {
        Clear,
        ScriptletIgnored,
        Information,
        Healthy,
        TestIgnored,
        TestInterrupted,
        Medium,
        Critical
    }
}
