using meldanix.helpers.externalinterfaces;

namespace meldanix.models.scriptlet.external
{
    /// <summary>
    /// The customization manager: internet use and platform flags. The start sets it.
    /// </summary>
    public class CustomizationManagerStorage
    {
        private static CustomizationManagerInterface interface_;

        public static CustomizationManagerInterface Get
        {
            get { return interface_; }
        }

        public static void Set(CustomizationManagerInterface i)
        {
            interface_ = i;
        }
    }
}
