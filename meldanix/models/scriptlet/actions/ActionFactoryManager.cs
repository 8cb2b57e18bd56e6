using meldanix.helpers.externalinterfaces;

namespace meldanix.models.scriptlet.actions {

    /// <summary>
    /// Holds one process-wide action factory; Get returns null until Set has been called.
    /// </summary>
    public class ActionFactoryManager {

        private static ActionFactoryInterface factory_;

        /// <summary>
        /// Replaces any factory set before, with no locking or null check.
        /// </summary>
        public static void Set(ActionFactoryInterface factory) {
            factory_ = factory;
        }

        /// <summary>
        /// Action factory must be installed prior to calling this
        /// </summary>
        public static ActionFactoryInterface Get {
            get {
                return factory_;
            }
        }
    }
}
