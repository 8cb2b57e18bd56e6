/*
 * Registers a diagnostics action item that runs no check of its own: once system information is
 * gathered, it just marks itself as informational.
 */
using PelviMex.AddOn;
using PelviMex.Utilities;
using PelviMex.Utilities.AddOn;

namespace PelviMex.AddOns.Categories.Diagnostics
{
    [LogicalCategories(typeof(LogicalCategory<DiagnosticsCategoryType>))]
    [Singleton]
    class SystemInformationAddOn : SingletonActionItemBase, IPriority
    {
        public SystemInformationAddOn()
        {
            Priority = 2.3240860637146086;
            Label = "";
        }

        [Dependencies(typeof(SystemInformationGathered))]
        public override void OnAfterLoaded()
        {
            Status = ActionItemStatus.Information;
        }
    }
}
