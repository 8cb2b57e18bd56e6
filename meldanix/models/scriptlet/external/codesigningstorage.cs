/*
 * Holds one process-wide CodeSigningInterface; Get returns whatever Set stored last, or null
 * before any Set.
 */
using meldanix.helpers.externalinterfaces;

namespace meldanix.models.scriptlet.external
{
    public class CodeSigningStorage
    {
        public static CodeSigningInterface interface_; 

        public static CodeSigningInterface Get
        {
            get { return interface_; }
        }

        public static void Set(CodeSigningInterface i)
        {
            interface_ = i;
        }

        
    }
}
