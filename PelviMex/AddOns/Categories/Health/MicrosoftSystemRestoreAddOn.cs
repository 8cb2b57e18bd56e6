/*
 * Marks the System Restore check as passing only when restore-point enumeration is switched on by
 * a localized setting, System Restore is enabled, and a last restore date exists; otherwise it
 * fails.
 */
using PelviMex.AddOn;
using PelviMex.Utilities;
using PelviMex.Utilities.AddOn;
using PelviMex.Utilities.SystemInformation.OperatingSystem;

namespace PelviMex.AddOns.Categories.Health
{
    [LogicalCategories(typeof(LogicalCategory<HealthCategoryType>))]
    [Singleton]
    class MicrosoftSystemRestoreAddOn : SingletonActionItemBase, IPriority
    {
        public MicrosoftSystemRestoreAddOn()
        {
            Priority = 2.2621749755744176;
            Label = "";
        }

        [Dependencies(typeof(SystemInformationGathered))]
        public override void OnAfterLoaded()
        {
            // The && chain short-circuits, so System Restore is not queried when enumeration is
            // off; a last date of DateTime.MinValue is read as no restore point.
            if (CanScanSystemRestorePoints() && SystemRestore.IsEnabled() && SystemRestore.LastDate() != System.DateTime.MinValue)
            {
                Status = ActionItemStatus.Pass;
            }
            else
            {
                Status = ActionItemStatus.Fail;
            }
        }

        /// <summary>
        /// Only the exact lowercase text "true" enables the scan; a missing or differently cased
        /// value disables it.
        /// </summary>
        private bool CanScanSystemRestorePoints()
        {
            string setting = Core.Instance.Localization.GetAlternateSetting("pcdrsysinfosoftware",
                "EnumerateSystemRestorePoints.value");
            return setting == "true";
        }

        private string SystemRestoreState()
        {
            return Core.Instance.Localization.GetAlternateString("scriptlets", SystemRestore.IsEnabled() ? "MicrosoftSystemRestore.text.enabled" : "MicrosoftSystemRestore.text.disabled");
        }
    }
}
