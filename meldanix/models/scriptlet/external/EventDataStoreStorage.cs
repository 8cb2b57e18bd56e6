using meldanix.helpers.externalinterfaces;

namespace meldanix.models.scriptlet.external
{
    /// <summary>
    /// The event data store: alerts, scriptlet and script results; null until the start sets it.
    /// </summary>
    public class EventDataStoreStorage
    {
        private static EventDataStoreInterface interface_;

        public static EventDataStoreInterface Get
        {
            get { return interface_; }
        }

        public static void Set(EventDataStoreInterface i)
        {
            interface_ = i;
        }
    }
}
