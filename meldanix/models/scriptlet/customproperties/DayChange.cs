/*
 * Returns the current day of the year as a property and arranges for the caller's rerun callback
 * to run once at the next local midnight. Callbacks collect in a shared list under a lock. A
 * single one-shot timer fires at midnight, copies and clears the list, resets itself for the
 * following midnight, and then runs the copied callbacks outside the lock. To be told about the
 * next day change, a caller must read CurrentDay again.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using PelviMex.Launcher;
using meldanix.helpers.externalinterfaces;
using meldanix.models.scriptlet.jdoc;
using meldanix.models.scriptlet.external;
using meldanix.models.scriptlet.scriptletprops;

namespace meldanix.models.scriptlet.customproperties
{
    class DayChange
    {
        /// <summary>
        /// The day of the year ranges from 1 to 366; for example, February 1 gives "32". Every call
        /// registers the callback, so reading the property twice before midnight runs that callback
        /// twice.
        /// </summary>
        public static String CurrentDay(ExecuteOperationDelegate onReload)
        {
            BeginObservation(onReload);
            return DateTime.Today.DayOfYear.ToString();
        }

        static List<ExecuteOperationDelegate> midnightOps_ = new List<ExecuteOperationDelegate>();
        static System.Threading.Timer timer_ = null;
        private static void BeginObservation(ExecuteOperationDelegate onReload)
        {
            lock (midnightOps_)
            {
                midnightOps_.Add(onReload);
                StartTimer();
            }
        }
        private static void StartTimer()
        {
            // Only one timer is ever created; each run sets it again for the next local midnight.
            if (timer_ == null)
            {
                System.DateTime nextMidnight = DateTime.Today.AddDays(1);
                System.DateTime now = DateTime.UtcNow;
                // Subtracts UTC now from next local midnight converted to UTC; at 22:30 local
                // time, for example, the span is 1.5 hours. A period of -1 ms makes the timer fire
                // only once.
                System.TimeSpan span = nextMidnight.ToUniversalTime().Subtract(now);

                timer_ = new System.Threading.Timer(new System.Threading.TimerCallback(RunAtMidnight),
                                                     null, span,
                                                     TimeSpan.FromMilliseconds(-1));

            }
        }
        private static void RunAtMidnight(object o)
        {
            List<ExecuteOperationDelegate> work = new List<ExecuteOperationDelegate>();
            lock (midnightOps_)
            {
                work = new List<ExecuteOperationDelegate>(midnightOps_);
                midnightOps_.Clear();
                timer_.Change(DateTime.Today.AddDays(1).ToUniversalTime().Subtract(DateTime.UtcNow), TimeSpan.FromMilliseconds(-1));
            }
            // Callbacks run outside the lock, so callers of BeginObservation on other threads do
            // not wait while they run. A callback that reads CurrentDay again is added to the
            // cleared list for the next midnight, not to the list being run.
            foreach (ExecuteOperationDelegate exop in work)
            {
                exop();
            }

        }   
               

    }
}
