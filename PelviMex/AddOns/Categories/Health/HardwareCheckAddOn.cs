/*
 * Turns the last hardware scan result into a pass or fail status once system information is
 * gathered. It fails only when a previous scan exists and one of its results is exactly "FAIL".
 */
using PelviMex.AddOn;
using PelviMex.SystemInformation;
using PelviMex.Utilities;
using PelviMex.Utilities.AddOn;

namespace PelviMex.AddOns.Categories.Health
{
    [LogicalCategories(typeof(LogicalCategory<HealthCategoryType>))]
    [Singleton]
    class HardwareCheckAddOn : SingletonActionItemBase, IPriority
    {
        public HardwareCheckAddOn()
        {
            Priority = 6.0082189053543305;
            Label = "";
        }

        [Dependencies(typeof(SystemInformationGathered))]
        public override void OnAfterLoaded()
        {
            IHardwareScanInfo hardwareScanInformation = Core.Instance.SystemInformation.HardwareScan();
            // No previous scan counts as a pass, so a machine that has never been scanned is not
            // flagged.
            if (!hardwareScanInformation.HasLastRun || !LastResultContains(hardwareScanInformation, "FAIL"))
            {
                Status = ActionItemStatus.Pass;
            }
            else
            {
                Status = ActionItemStatus.Fail;
            }
        }
        /// <summary>
        /// Compares every result as an exact, case-sensitive string; an empty result list returns
        /// false.
        /// </summary>
        private bool LastResultContains(IHardwareScanInfo info, string error)
        {
            foreach (string result in info.Results)
            {
                if (result == error)
                {
                    return true;
                }
            }
            return false;
        }

        private bool LastResultContains(string error)
        {
            return LastResultContains(Core.Instance.SystemInformation.HardwareScan(), error);
        }
    }
}
