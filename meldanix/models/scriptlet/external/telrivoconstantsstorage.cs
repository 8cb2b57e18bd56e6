/*
 * Holds one process-wide TelrivoConstantsInterface; Get returns whatever Set stored last, or null
 * before any Set.
 */
using meldanix.helpers.externalinterfaces;

namespace meldanix.models.scriptlet.external
{
    public class TelrivoConstantsStorage
    {
        public static TelrivoConstantsInterface interface_; 

        public static TelrivoConstantsInterface Get
        {
            get { return interface_; }
        }

        public static void Set(TelrivoConstantsInterface i)
        {
            interface_ = i;
        }
 
    }
}
