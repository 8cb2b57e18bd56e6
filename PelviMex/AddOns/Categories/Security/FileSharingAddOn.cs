/*
 * Flags file sharing in the Security category: any file share found after system information is
 * gathered gives a Warning, and none gives Pass.
 */
using System.Globalization;
using PelviMex.AddOn;
using PelviMex.Utilities;
using PelviMex.Utilities.AddOn;
using PelviMex.Utilities.SystemInformation.OperatingSystem;

namespace PelviMex.AddOns.Categories.Security
{
    [LogicalCategories(typeof(LogicalCategory<SecurityCategoryType>))]
    [Singleton]
    class FileSharingAddOn : SingletonActionItemBase
    {

        public FileSharingAddOn()
        {
            Priority = 6.001470589245485;
            Label = "FileSharing";
        }

        [Dependencies(typeof(SystemInformationGathered))]
        public override void OnAfterLoaded()
        {
            // The share list is read fresh here, and even a single share is enough for a warning.
            if (NetworkShare.GetFileShares().Count > 0)
            {
                Status = ActionItemStatus.Warning;
            }
            else
            {
                Status = ActionItemStatus.Pass;
            }
        }
        private string ShowNumberOfShares()
        {
            int shareNum = NetworkShare.GetFileShares().Count;
            if (shareNum == 1)
            {
                return Core.Instance.Localization.GetAlternateString("scriptlets", "FileSharing.text.singleshare");
            }
            else if (shareNum > 1)
            {
                return Core.Instance.Localization.GetAlternateString("scriptlets", "FileSharing.text.pluralshare").Replace(
                    "{number}", shareNum.ToString(CultureInfo.InvariantCulture));
            }
            return "";
        }
    }
}
