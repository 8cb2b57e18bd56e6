/*
 * Holds one process-wide MessageCollectionInterface; Get returns whatever Set stored last, or null
 * before any Set.
 */
using meldanix.helpers.externalinterfaces;

namespace meldanix.models.scriptlet.external
{
    public class MessageCollectionStorage
    {
        private static MessageCollectionInterface interface_;

        public static MessageCollectionInterface Get
        {
            get { return interface_; }
        }

        public static void Set(MessageCollectionInterface i)
        {
            interface_ = i;
        }

        
    }
}
