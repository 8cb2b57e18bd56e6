/*
 * Lazily creates one shared DynamicCodeRunner the first time Get is read, using double-checked
 * locking so that threads racing on that first read still end up sharing a single instance.
 */
using meldanix.models.scriptlet.actions;
using meldanix.helpers.externalinterfaces;

namespace meldanix.models.scriptlet.views
{
    public class DynamicCodeRunnerStorage
    {
        public static DynamicCodeRunnerInterface Get
        {
            get
            {
                if (value_ == null)
                {
                    lock (dynamicCodeRunnerLock_)
                    {
                        // Checked again inside the lock because another thread may have created
                        // the instance between the first test and taking the lock.
                        if (value_ == null)
                        {
                            value_ = new DynamicCodeRunner();
                        }
                    }
                }

                return value_;
            }
        }

        static object dynamicCodeRunnerLock_ = new object();
        static DynamicCodeRunner value_ = null;
    }
}
