/*
 * Reports printer sharing as Warning when at least one printer share exists and Good when there
 * are none. It also builds a localized message with the share count.
 */
namespace PelviMex.AddOns.Categories.Security
{
    using PelviMex.AddOn;
    using PelviMex.Utilities;
    using PelviMex.Utilities.AddOn;
    using PelviMex.Utilities.Localization;
    using PelviMex.Utilities.SystemInformation.OperatingSystem;

    /// <summary>
    /// based on PrinterSharing addon
    /// Provides a printer sharing status
    /// </summary>
    [LogicalCategories(typeof(LogicalCategory<SecurityCategoryType>))]
    [Singleton]
    internal class PrinterSharingAddOn : SingletonActionItemBase
    {
        /// <summary>
        /// Initializes a new instance of the PrinterSharingAddOn class
        /// </summary>
        public PrinterSharingAddOn()
        {
            Priority = 6.009500491963923;
            Label = "PrinterSharing";
        }

        [Dependencies(typeof(SystemInformationGathered))]
        public override void OnAfterLoaded()
        {
            // The status comes from the share count alone: any count above zero means Warning.
            if (NetworkShare.GetPrinterShares().Count > 0)
            {
                Status = ActionItemStatus.Warning;
            }
            else
            {
                Status = ActionItemStatus.Good;
            }
        }

        private string ShowNumberOfShares()
        {
            // Queries the shares again rather than reusing the count from OnAfterLoaded, so the
            // two can differ if shares change between calls.
            int numShares = NetworkShare.GetPrinterShares().Count;

            // A count of 1 gives the singular string, more than 1 gives the plural string with the
            // count substituted, and 0 gives an empty string.
            if (numShares == 1)
            {
                return Core.Instance.Localization.GetAlternateString("scriptlets", "PrinterSharing.text.singleprinter");
            }
            else if (numShares > 1)
            {
                string shareCount = Core.Instance.Localization.GetAlternateString("scriptlets", "PrinterSharing.text.pluralprinter");
                // For example, 3 shares turn "{number}" in the localized text into "3".
                return shareCount.Replace("{number}", numShares.ToString());
            }
            else
            {
                // What were you in here for?!
                return "";
            }
        }
    }
}
