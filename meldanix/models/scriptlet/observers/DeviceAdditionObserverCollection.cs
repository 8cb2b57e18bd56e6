/*
 * Keeps a list of DeviceAdditionObserver objects and answers whether any of them has a capability
 * set that matches a requested set in both directions. Observers are only appended here, and
 * duplicates are kept. Contains scans the observers in list order and stops at the first one that
 * passes both of its checks.
 */
using asapi;
using System.Collections.Generic;

namespace meldanix.models.scriptlet.observers
{
    /// <summary>
    /// Class that is a collection of DeviceAdditionObservers
    /// </summary>
    class DeviceAdditionObserverCollection
    {
        /// <summary>
        /// The list is exposed with a public getter, so outside code can change its contents
        /// directly, and Count and Contains will see those changes.
        /// </summary>
        public List<DeviceAdditionObserver> Data { get; private set; }

        public DeviceAdditionObserverCollection()
        {
            Data = new List<DeviceAdditionObserver>();
        }

        /// <summary> 
        /// Return the number of items currently held in the collection 
        /// </summary> 
        public int Count
        {
            get
            {
                return Data.Count;
            }
        }

        /// <summary>
        /// Add an observer to the collection
        /// </summary>
        public void Add(DeviceAdditionObserver observer)
        {
            Data.Add(observer);
        }

        /// <summary>
        /// Checks if there is an observer matching the given capabilities
        /// </summary>
        public bool Contains(List<DeviceCapability> capabilities)
        {
            // The test is pairwise across all items, not "any": every requested capability must
            // accept every capability of the observer. For example, with request [A] and observer
            // [A, B], both A.isCapable(A) and A.isCapable(B) must be true. An empty request
            // matches the first observer, and an observer with no capabilities matches any
            // request. An empty collection returns false.
            foreach (DeviceAdditionObserver witch in Data)
            {
                bool allFound = true;
                foreach (DeviceCapability cap in capabilities)
                {
                    foreach (DeviceCapability foundIt in witch.Capabilities)
                    {
                        if (!cap.isCapable(foundIt))
                        {
                            allFound = false;
                            break;
                        }
                    }

                    if (!allFound)
                        break;
                }

                // The reverse check runs only if the first pass succeeded: every observer
                // capability must also accept every requested capability, so a one-sided isCapable
                // is not enough.
                if (allFound)
                {
                    foreach (DeviceCapability foundIt in witch.Capabilities)
                    {
                        foreach (DeviceCapability cap in capabilities)
                        {
                            if (!foundIt.isCapable(cap))
                            {
                                allFound = false;
                                break;
                            }
                        }

                        if (!allFound)
                            break;
                    }
                }

                if (allFound)
                    return true;
            }

            return false;
        }
    }
}
