using meldanix.helpers.externalinterfaces;

namespace meldanix.models.scriptlet.external
{
    /// <summary>
    /// The alerts cache: engine alerts and check results. The start sets it.
    /// </summary>
    public class AlertsCacheStorage
    {
        private static AlertsCacheInterface interface_;

        public static AlertsCacheInterface Get
        {
            get { return interface_; }
        }

        public static void Set(AlertsCacheInterface i)
        {
            interface_ = i;
        }
    }
}
