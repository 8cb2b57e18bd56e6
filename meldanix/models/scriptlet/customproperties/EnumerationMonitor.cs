/*
 * Reports whether the first device enumeration has finished and keeps callbacks to run when the
 * enumeration-finished event fires. The first registration subscribes to that event. Each event
 * replaces the callback list under the lock and then calls every callback it took, so a
 * registration is used for one event only. Both property readers register their callback before
 * they check the flag.
 */
using System;
using System.Collections.Generic;
using meldanix.helpers.externalinterfaces;
using meldanix.models.scriptlet.external;

namespace meldanix.models.scriptlet.customproperties
{
    class EnumerationMonitor
    {
        private static Object mutex_ = new Object();
        private static bool isRegistered_ = false;

        private static List<ExecuteOperationDelegate> operations_ = new List<ExecuteOperationDelegate>();

        /// <summary>
        /// Throws while enumeration is incomplete, so the scriptlet waits, and the callback
        /// registered first reruns it when the event fires. The callback is also registered when
        /// "true" is returned, so it stays queued for the next enumeration event.
        /// </summary>
        public static String RequireEnumerationComplete(ExecuteOperationDelegate onReload)
        {
            AddEnumerationObserver(onReload);

            if (HasEnumerationHappened)
                return "true";
            else
                throw new PropertyNotAvailableException();
        }
        /// <summary>
        /// Registers the same way but reports the state as "true" or "false" instead of throwing.
        /// </summary>
        public static String IsEnumerationComplete(ExecuteOperationDelegate onReload)
        {
            AddEnumerationObserver(onReload);
            if (HasEnumerationHappened)
                return "true";
            else
                return "false";
        }

        public static bool IsEnumerationComplete()
        {
            return HasEnumerationHappened;
        }

        public static void RegisterObserver(ExecuteOperationDelegate onStateChange)
        {
            lock (mutex_)
            {
                // The event subscription is made only once, because isRegistered_ is never
                // cleared.
                if (isRegistered_ == false)
                {
                    isRegistered_ = true;
                    EnumerationManagerStorage.Get.OnEnumerationFinished += OnEnumerationComplete;
                }
                operations_.Add(onStateChange);
            }
        }

        private static void OnEnumerationComplete(object source, EnumerationFinishedEventArgs args)
        {
            List<ExecuteOperationDelegate> list;
            lock (mutex_)
            {
                // Swapping in a fresh list under the lock lets callbacks register again for a
                // later event without changing the list being iterated.
                list = operations_;
                operations_ = new List<ExecuteOperationDelegate>();
            }
            foreach (ExecuteOperationDelegate del in list)
            {
                del();
            }
        }


        private static void AddEnumerationObserver(ExecuteOperationDelegate onStateChange)
        {
            RegisterObserver(onStateChange);
        }

        private static bool HasEnumerationHappened
        {
            get
            {
                    return EnumerationManagerStorage.Get.HasFirstEnumerationHappened;
            }
        }
    }
}
