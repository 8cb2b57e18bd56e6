/*
 * Holds one process-wide TelrivoSettingsInterface; Get returns whatever Set stored last, or null
 * before any Set.
 */
using meldanix.helpers.externalinterfaces;

namespace meldanix.models.scriptlet.external
{
    public class TelrivoSettingsStorage
    {
        public static TelrivoSettingsInterface interface_; 

        public static TelrivoSettingsInterface Get
        {
            get { return interface_; }
        }

        public static void Set(TelrivoSettingsInterface i)
        {
            interface_ = i;
        }

        
    }
}
