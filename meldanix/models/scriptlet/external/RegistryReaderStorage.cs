using meldanix.helpers.externalinterfaces;

namespace meldanix.models.scriptlet.external
{
    /// <summary>
    /// The registry reader that scriptlets read keys through. The start sets it.
    /// </summary>
    public class RegistryReaderStorage
    {
        private static RegistryReaderInterface interface_;

        public static RegistryReaderInterface Get
        {
            get { return interface_; }
        }

        public static void Set(RegistryReaderInterface i)
        {
            interface_ = i;
        }
    }
}
