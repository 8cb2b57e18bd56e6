/*
 * Names five history categories, implicitly numbered 0 to 4 in declaration order.
 */
namespace formsview.models.eventdatastore
{
    public enum HistoryCategory
    {
        HardwareTests,
        SystemChanges,
        CriticalEvents,
        Performance,
        RestorePoints
    }
}
