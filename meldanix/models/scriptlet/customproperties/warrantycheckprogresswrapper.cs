/*
 * Holds one static flag, shared by every caller, that says whether a warranty check is running.
 * IsWarrantyCheckInProgress returns "True" or "False" and queues the caller's reload while the
 * flag is set. The InProgress setter changes the flag and runs the queued callbacks.
 * SetWarrantyCheckInProgress sets the flag, calls reload, and arms a one-shot 5000 ms timer. That
 * timer clears the flag and calls only its own reload, not the queued ones.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using meldanix.helpers.externalinterfaces;

namespace meldanix.models.scriptlet.customproperties
{
    public class WarrantyCheckProgressWrapper
    {
        private static Object WarrantyLock = new Object();
        private static readonly List<ExecuteOperationDelegate> Observers = new List<ExecuteOperationDelegate>();
        private static Boolean WarrantyCheckFlag = false;
        /// <summary>
        /// Holding the timer here keeps it referenced until it fires.
        /// </summary>
        private static Timer resetTimer = null;

        public static String IsWarrantyCheckInProgress(ExecuteOperationDelegate reload)
        {
            
            lock(WarrantyLock)
            {
                if (WarrantyCheckFlag)
                {
                    Observers.Add(reload);
                }

                return WarrantyCheckFlag.ToString();
            }
        }

        public static Boolean InProgress 
        {	
            set
            {
                var values = new List<ExecuteOperationDelegate>();
                lock(WarrantyLock)
                {
                    WarrantyCheckFlag = value;
                    Observers.ForEach(values.Add);
                    Observers.Clear();
                }

                // The queue is copied and cleared under the lock and run after it is released.
                // Callbacks therefore run without WarrantyLock, and any reload they register lands
                // in the fresh queue.
                values.ForEach(
                   delegate(ExecuteOperationDelegate f)
                   {
                        if(f != null)
                        {
                            f();
                        }    
                   }
                ); 
            }
        }

        public static void SetWarrantyCheckInProgress(ExecuteOperationDelegate reload)
        {
            if (!WarrantyCheckFlag)
            {
                lock (WarrantyLock)
                {
                    if (!WarrantyCheckFlag)
                    {
                        WarrantyCheckFlag = true;

                        if (reload != null)
                        {
                            reload();
                        }
                        // this flag will certainly be reset within 5 seconds - reset it by ourselves if by chance it is not.
                        resetTimer = new Timer( 
                            (o) => 
                            {
                                WarrantyCheckFlag = false;
                                if (reload != null)
                                {
                                    reload();
                                }
                            }
                            , null, 5000, System.Threading.Timeout.Infinite);
                    }
                }
            }
        }

        
    }
}
