using System.Collections.Generic;
using meldanix.helpers.externalinterfaces;

namespace meldanix.models.scriptlet.external
{
    /// <summary>
    /// The device enumeration manager. The start sets it; callers that may run before then ask
    /// with GetIfAlreadySet and are called back once it is set.
    /// </summary>
    public class EnumerationManagerStorage
    {
        private static EnumerationManagerInterface interface_;
        private static List<ExecuteOperationDelegate> waiting_ = new List<ExecuteOperationDelegate>();
        private static object mutex_ = new object();

        public static EnumerationManagerInterface Get
        {
            get { return interface_; }
        }

        public static void Set(EnumerationManagerInterface i)
        {
            List<ExecuteOperationDelegate> waiting;
            lock (mutex_)
            {
                interface_ = i;
                waiting = waiting_;
                waiting_ = new List<ExecuteOperationDelegate>();
            }
            foreach (ExecuteOperationDelegate onSet in waiting)
            {
                onSet();
            }
        }

        /// <summary>
        /// Returns the manager, or null when it is not set yet; then onSet runs once it is.
        /// </summary>
        public static EnumerationManagerInterface GetIfAlreadySet(ExecuteOperationDelegate onSet)
        {
            lock (mutex_)
            {
                if (interface_ == null)
                {
                    waiting_.Add(onSet);
                }
                return interface_;
            }
        }
    }
}
