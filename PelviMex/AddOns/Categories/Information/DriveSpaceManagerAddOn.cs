/*
 * Registers an informational item in the Information category; its status is fixed in the
 * constructor, and no load-time check here changes it.
 */
using PelviMex.AddOn;
using PelviMex.Utilities;
using PelviMex.Utilities.AddOn;

namespace PelviMex.AddOns.Categories.Information
{
    [Singleton]
    [LogicalCategories(typeof(LogicalCategory<InformationCategoryType>))]
    class DriveSpaceManagerAddOn : SingletonActionItemBase, IPriority
    {
        public DriveSpaceManagerAddOn()
        {
            Status = ActionItemStatus.Information;
            Priority = 6.007196259308037;
            Label = "";
        }
    }
}
