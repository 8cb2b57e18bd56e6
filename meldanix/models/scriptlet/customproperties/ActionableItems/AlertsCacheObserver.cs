using meldanix.helpers.externalinterfaces;
using meldanix.models.scriptlet.external;

namespace meldanix.models.scriptlet.customproperties.ActionableItems
{
    /// <summary>
    /// Calls back whenever the alerts cache changes, from the time it is made.
    /// </summary>
    public class AlertsCacheObserver
    {
        private AlertsCacheChangedDelegate onChange_;

        public AlertsCacheObserver(AlertsCacheChangedDelegate onChange)
        {
            onChange_ = onChange;
            AlertsCacheStorage.Get.ObserveAlertsCacheChanges(onChange_);
        }

        public void Unobserve()
        {
            AlertsCacheStorage.Get.UnobserveAlertsCacheChanges(onChange_);
        }
    }
}
