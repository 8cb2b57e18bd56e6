/*
 * Holds one process-wide EventHandlerInterface; Get returns whatever Set stored last, or null
 * before any Set.
 */
using meldanix.helpers.externalinterfaces.telrivo;

namespace meldanix.models.scriptlet.external
{
    public class TelrivoEventHandlerStorage 
    {
        public static EventHandlerInterface interface_; 

        public static EventHandlerInterface Get
        {
            get { return interface_; }
        }

        public static void Set(EventHandlerInterface i)
        {
            interface_ = i;
        }

    }
}
