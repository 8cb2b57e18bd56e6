/*
 * Shows a diagnostics action item whose status depends on whether the operating system reports any
 * disabled devices, worked out once system information has been gathered.
 */
using PelviMex.AddOn;
using PelviMex.Utilities;
using PelviMex.Utilities.AddOn;

namespace PelviMex.AddOns.Categories.Diagnostics
{
    [LogicalCategories(typeof(LogicalCategory<DiagnosticsCategoryType>))]
    [Singleton]
    class DisabledDeviceAlertsAddOn : SingletonActionItemBase, IPriority
    {
        public DisabledDeviceAlertsAddOn()
        {
            Priority = 2.8640566799702434;
            Label = "";
        }

        [Dependencies(typeof(SystemInformationGathered))]
        public override void OnAfterLoaded()
        {
            // An empty disabled-device list gives Pass; one or more entries gives Warning.
            Status = Core.Instance.SystemInformation.OS.DisabledDevices().Count == 0 ? ActionItemStatus.Pass : ActionItemStatus.Warning;
        }
    }
}
