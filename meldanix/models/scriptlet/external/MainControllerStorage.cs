using meldanix.helpers.externalinterfaces;

namespace meldanix.models.scriptlet.external
{
    /// <summary>
    /// The main controller: its UI thread, its queue of work and its dynamic code runner. The start sets it.
    /// </summary>
    public class MainControllerStorage
    {
        private static MainControllerInterface interface_;

        public static MainControllerInterface Get
        {
            get { return interface_; }
        }

        public static void Set(MainControllerInterface i)
        {
            interface_ = i;
        }
    }
}
