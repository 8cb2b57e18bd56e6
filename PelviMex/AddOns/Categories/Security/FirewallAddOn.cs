/*
 * Reports the Security firewall item as Pass when the firewall is enabled and Fail otherwise,
 * checked after system information is gathered.
 */
using PelviMex.AddOn;
using PelviMex.Utilities;
using PelviMex.Utilities.AddOn;
using PelviMex.Utilities.SystemInformation.OperatingSystem;

namespace PelviMex.AddOns.Categories.Security
{
    [LogicalCategories(typeof(LogicalCategory<SecurityCategoryType>))]
    [Singleton]
    class FirewallAddOn : SingletonActionItemBase
    {
        public FirewallAddOn()
        {
            Priority = 6.001090489880398;
            Label = "Firewall";
        }

        [Dependencies(typeof(SystemInformationGathered))]
        public override void OnAfterLoaded()
        {
            Status = Firewall.IsEnabled() ? ActionItemStatus.Pass : ActionItemStatus.Fail;
        }
    }
}
