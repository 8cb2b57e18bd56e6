/*
 * Grades free space on the system drive: under 1 GiB, or no drive information at all, is a Fail;
 * under 5 GiB is a Warning; anything else passes.
 */
using System;
using PelviMex.AddOn;
using PelviMex.Utilities;
using PelviMex.Utilities.AddOn;
using PelviMex.Utilities.SystemInformation;

namespace PelviMex.AddOns.Categories.Health
{
    [LogicalCategories(typeof(LogicalCategory<HealthCategoryType>))]
    [Singleton]
    class DefragmentHardDriveAddOn : SingletonActionItemBase, IPriority
    {

        public DefragmentHardDriveAddOn()
        {
            Priority = 9.00865327657587;
            Label = "";
        }

        public override void OnAfterLoaded()
        {
            var systemDrive = SystemDrive.GetInfo();
            // Math.Pow(2, 30) is 1,073,741,824 bytes, and a null drive result is treated like too
            // little space; for example, 3 GiB free falls between the two thresholds and gives
            // Warning.
            if (systemDrive == null || systemDrive.TotalFreeSpace < Math.Pow(2, 30))   // Less than 1 GB
            {
                Status = ActionItemStatus.Fail;
            }
            else if (systemDrive.TotalFreeSpace < 5 * Math.Pow(2, 30))   // Less than the 5 GB required to defragment
            {
                Status = ActionItemStatus.Warning;
            }
            else
            {
                Status = ActionItemStatus.Pass;
            }
        }
    }
}
