/*
 * Warns when installed memory is below the minimum for the running Windows version and passes
 * otherwise, checked after system information is gathered.
 */
using PelviMex.AddOn;
using PelviMex.Utilities;
using PelviMex.Utilities.AddOn;
using PelviMex.Utilities.SystemInformation;

namespace PelviMex.AddOns.Categories.Health
{
    [LogicalCategories(typeof(LogicalCategory<HealthCategoryType>))]
    [Singleton]
    class PerformanceAddOn : SingletonActionItemBase, IPriority
    {
        public PerformanceAddOn()
        {
            Priority = 8.004624585847203;
            Label = "";
        }

        [Dependencies(typeof(SystemInformationGathered))]
        public override void OnAfterLoaded()
        {
            // The minimum is 1 GB on Windows XP and 2 GB on any other version; for example,
            // exactly 1 GB passes on XP but gives a warning elsewhere.
            var minimumSize = Core.Instance.SystemInformation.OS.IsWindowsXP() ? 1 : 2;
            if (DeviceDetails.MemorySizeInGB() >= minimumSize)
            {
                Status = ActionItemStatus.Pass;
            }
            else
            {
                Status = ActionItemStatus.Warning;
            }
        }
        private string MemoryError()
        {
            string memory = Core.Instance.SystemInformation.Devices.GetFirstProperty("System", "TotalMemory");
            return Core.Instance.Localization.GetAlternateString("scriptlets", "Performance.error.lowmemory").Replace("{memory-size}", memory);
        }
    }
}
