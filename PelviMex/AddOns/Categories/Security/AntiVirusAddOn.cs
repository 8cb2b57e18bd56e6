/*
 * Grades antivirus protection for the Security category once system information is gathered. It
 * fails when no antivirus is installed or scanning is not allowed, warns when the product is
 * installed and scanning but out of date, and passes otherwise.
 */
using PelviMex.AddOn;
using PelviMex.Utilities;
using PelviMex.Utilities.AddOn;
using PelviMex.Utilities.SystemInformation.OperatingSystem;

namespace PelviMex.AddOns.Categories.Security
{
    [LogicalCategories(typeof(LogicalCategory<SecurityCategoryType>))]
    [Singleton]
    class AntiVirusAddOn : SingletonActionItemBase
    {
        public AntiVirusAddOn()
        {

            Priority = 9.996361226836582;
            Label = "Antivirus";
        }

        [Dependencies(typeof(SystemInformationGathered))]
        public override void OnAfterLoaded()
        {
            // Installation and scanning are checked before freshness, so an outdated product that
            // also cannot scan reports Fail, not Warning.
            if (!Antivirus.IsInstalled() || !Antivirus.IsScanningAllowed())
            {
                Status = ActionItemStatus.Fail;
            }
            else if (!Antivirus.IsUpToDate())
            {
                Status = ActionItemStatus.Warning;
            }
            else
            {
                Status = ActionItemStatus.Pass;
            }
        }

        private string ProductName()
        {
            string productName = Core.Instance.SystemInformation.Devices.GetFirstProperty("VirusScanner", "DisplayName");
            if (string.IsNullOrEmpty(productName))
            {
                return Core.Instance.Localization.GetAlternateString("scriptlets", "AntiVirus.text.noproduct");
            }
            return productName;
        }
        private string UpToDateText()
        {
            var key = "AntiVirus.text." + (Antivirus.IsUpToDate() ? "isuptodate" : "notuptodate");
            return Core.Instance.Localization.GetAlternateString("scriptlets", key);
        }
        private string IsScanningText()
        {
            var key = "AntiVirus.text." + (Antivirus.IsScanningAllowed() ? "isscanning" : "notscanning");
            return Core.Instance.Localization.GetAlternateString("scriptlets", key);
        }
    }
}
