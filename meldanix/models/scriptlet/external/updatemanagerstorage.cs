/*
 * Holds one process-wide UpdateManagerInterface; Get returns whatever Set stored last, or null
 * before any Set.
 */
using meldanix.helpers.externalinterfaces;

namespace meldanix.models.scriptlet.external
{
    public class UpdateManagerStorage
    {
        private static UpdateManagerInterface interface_;

        public static void Set(UpdateManagerInterface i)
        {
            interface_ = i;
        }

        public static UpdateManagerInterface Get
        {
            get { return interface_; }
        }
    }
}
