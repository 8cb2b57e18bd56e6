/*
 * Lists five graph time spans, from Day to Year, with explicit values 0 to 4.
 */
namespace formsview.views.pages.benchmarks
{
    public enum BenchmarkGraphRange
    {
        Day = 0,
        Week = 1,
        Month = 2,
        Quarter = 3,
        Year = 4
    }
}
