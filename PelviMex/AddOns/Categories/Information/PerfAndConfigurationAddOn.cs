/*
 * Adds an Information category item with no check of its own: after system information is
 * gathered, it marks itself as informational. It sets Priority but does not implement IPriority.
 */
using PelviMex.AddOn;
using PelviMex.Utilities;
using PelviMex.Utilities.AddOn;

namespace PelviMex.AddOns.Categories.Information
{
    [LogicalCategories(typeof(LogicalCategory<InformationCategoryType>))]
    [Singleton]
    class PerfAndConfigurationAddOn : SingletonActionItemBase
    {
        public PerfAndConfigurationAddOn()
        {
            Priority = 6.0027104880840945;
            Label = "";
        }

        [Dependencies(typeof(SystemInformationGathered))]
        public override void OnAfterLoaded()
        {
            Status = ActionItemStatus.Information;
        }
    }
}
