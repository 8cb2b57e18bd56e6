/*
 * Watches a Windows registry key and its subtree through RegNotifyChangeKeyValue and calls a
 * delegate on each change. Each observer opens the key, arms an asynchronous notification on its
 * own AutoResetEvent, and hands that event to an EventCluster. The clusters are static, shared by
 * all observers and guarded by mutex_, and each one runs a thread that waits on up to 64 handles.
 * When an event fires, the cluster thread runs the observer's wrapper, which rearms the
 * notification and then calls onChange on that thread. Dispose takes the event out of the clusters
 * and closes the key.
 */
using System;
using System.Threading;
using System.Collections.Generic;
using meldanix.helpers.externalinterfaces;
using System.Runtime.InteropServices;
using meldanix.models.scriptlet.external;

namespace meldanix.models.scriptlet.observers
{
    internal class RegistryKeyObserver : IDisposable
    {
        /// <summary>
        /// Slot 0 of the handle array is the cluster's own resetArray_ event, paired with a null
        /// operation. operations_ runs parallel to waitHandles_, so the same index selects a handle
        /// and its delegate.
        /// </summary>
        private class EventCluster
        {
            /// <summary>
            /// WaitHandle.WaitAny accepts at most 64 handles. Since slot 0 is the reset event, a
            /// cluster holds at most 63 registry events.
            /// </summary>
            private const int MAXIMUM_WAIT_OBJECTS = 64;
            private Thread waiter_;
            private AutoResetEvent resetArray_ = new AutoResetEvent(false);
            private WaitHandle[] waitHandles_ = new WaitHandle[0];
            private List<ExecuteOperationDelegate> operations_ = new List<ExecuteOperationDelegate> ();

            public EventCluster()
            {
                // Adding the reset event first fixes it at index 0, which DoIt treats as "reload"
                // and Remove refuses to delete.
                Add(resetArray_, null);
                // The loop ends only when ExitInitiated is observed.
                waiter_ = new Thread(new ThreadStart(DoIt));
                waiter_.Name = "RegistryKeyObserver";
                waiter_.Start();
            }

            /// <summary>
            /// The handle array is copied into a new array one slot larger and then swapped in, so
            /// an array already handed to WaitAny is never changed. AddEventToCluster calls this
            /// under mutex_.
            /// </summary>
            public void Add(WaitHandle handle, ExecuteOperationDelegate onChange)
            {
                WaitHandle[] newWaitHandles = new WaitHandle[waitHandles_.Length + 1];
                for (int i=0; i < waitHandles_.Length; ++i)
                    newWaitHandles[i] = waitHandles_[i];

                newWaitHandles[waitHandles_.Length] = handle;
                operations_.Add(onChange);
                waitHandles_ = newWaitHandles;

                // Signaling index 0 wakes WaitAny so the loop takes a new snapshot that includes
                // the added handle.
                resetArray_.Set();
            }

            public void Remove(WaitHandle handle)
            {
                // Both the array and the list are rebuilt and swapped in, so a waiter holding the
                // old pair still sees matching indices.
                int index = Array.IndexOf(waitHandles_, handle);
                // Returns unchanged when the handle is not in this cluster (-1) or is the reset
                // event (0). Dispose relies on this because it calls Remove on every cluster.
                if (index <= 0)
                    return;

                WaitHandle[] newWaitHandles = new WaitHandle[waitHandles_.Length - 1];
                for (int i = 0, j = 0; i < waitHandles_.Length; ++i)
                    if (i != index)
                        newWaitHandles[j++] = waitHandles_[i];

                List<ExecuteOperationDelegate> newOperations = new List<ExecuteOperationDelegate>(operations_);
                newOperations.RemoveAt(index);
                operations_ = newOperations;
                waitHandles_ = newWaitHandles;

                resetArray_.Set();
            }

            /// <summary>
            /// For example, the reset event plus 63 registry events gives a length of 64, so this
            /// returns false and the next observer gets a new cluster.
            /// </summary>
            public bool HasMoreSpace
            {
                get
                {
                    return waitHandles_.Length < MAXIMUM_WAIT_OBJECTS;
                }
            }

            private void DoIt()
            {
                while (true)
                {
                    WaitHandle[] handles;
                    List<ExecuteOperationDelegate> operations;
                    // The snapshot is taken under the same lock used by Add, Remove and Dispose,
                    // so handles and operations come from one consistent pair.
                    lock (mutex_)
                    {
                        handles = waitHandles_;
                        operations = operations_;
                    }
                    // Waits up to 500 ms. The result is the index of the signaled handle, or
                    // WaitHandle.WaitTimeout (258) on timeout.
                    int index = WaitHandle.WaitAny(handles, 500, true);

                    // Exiting the application.
                    if (MainControllerStorage.Get.ExitInitiated)
                        return;
                        
                    // Index 0 means the reset event fired. The loop simply starts over and reloads
                    // the arrays.
                    if (index != 0)
                    {
                        // A timeout value of 258 is never below operations.Count (at most 64), so
                        // it falls to the else branch and sleeps 1 s.
                        if (index < operations.Count)
                        {
                            ExecuteOperationDelegate lookForChanges = operations[index];
                            if (lookForChanges != null)
                            {
                                // Callbacks run one at a time on this thread, so a slow callback
                                // delays every other key in the same cluster.
                                lookForChanges();
                            }
                        }
                        else
                        {
                            // We timed out ... probably.
                            Thread.Sleep(1000);
                        }
                    }
                }
            }


            
        }

        [DllImport("advapi32.dll", SetLastError = true)]
        private static extern int RegOpenKeyEx(IntPtr hKey, string subKey, uint options, int samDesired, out IntPtr phkResult);

        [DllImport("advapi32.dll", SetLastError = true)]
        private static extern int RegNotifyChangeKeyValue(IntPtr hKey, bool bWatchSubtree, int dwNotifyFilter, IntPtr hEvent, bool fAsynchronous);

        [DllImport("advapi32.dll", SetLastError = true)]
        private static extern int RegCloseKey(IntPtr hKey);

        private static readonly IntPtr HKEY_CLASSES_ROOT = new IntPtr(unchecked ((int)0x80000000));
        private static readonly IntPtr HKEY_CURRENT_USER = new IntPtr(unchecked ((int)0x80000001));
        private static readonly IntPtr HKEY_LOCAL_MACHINE = new IntPtr(unchecked ((int)0x80000002));
        private static readonly IntPtr HKEY_USERS = new IntPtr(unchecked ((int)0x80000003));
        private static readonly IntPtr HKEY_PERFORMANCE_DATA = new IntPtr(unchecked ((int)0x80000004));
        private static readonly IntPtr HKEY_CURRENT_CONFIG = new IntPtr(unchecked ((int)0x80000005));
        private static readonly IntPtr HKEY_DYN_DATA = new IntPtr(unchecked ((int)0x80000006));

        /// <summary>
        /// Read, query and notify rights together are what RegOpenKeyEx requests. No write access
        /// is asked for.
        /// </summary>
        private const int KEY_QUERY_VALUE = 0x0001;
        private const int KEY_NOTIFY = 0x0010;
        private const int STANDARD_RIGHTS_READ = 0x00020000;

        /// <summary>
        /// The filter covers subkeys being added or deleted, attribute changes and value changes,
        /// combined by bitwise OR below.
        /// </summary>
        private const int REG_NOTIFY_CHANGE_NAME = 0x0001;
        private const int REG_NOTIFY_CHANGE_ATTRIBUTES = 0x0002;
        private const int REG_NOTIFY_CHANGE_LAST_SET = 0x0004;

        /// <summary>
        /// Shared by every observer and every cluster thread. It serializes adding, disposing and
        /// the snapshot taken in DoIt.
        /// </summary>
        private static object mutex_ = new object();
        /// <summary>
        /// Clusters are only appended and never removed, even when all of their events have been
        /// disposed.
        /// </summary>
        private static List<EventCluster> eventClusters_ = new List<EventCluster> ();

        private IntPtr registryKey_;
        private WaitHandle event_;
        /// <summary>
        /// Written by Dispose and read on a cluster thread inside the wrapper.
        /// </summary>
        private volatile bool disposed_;

        
        public RegistryKeyObserver(string key, string value, ExecuteOperationDelegate onChange)
        {
            this.registryKey_ = this.OpenRegistryKey(key, value);
            this.event_ = CreateEvent(this.registryKey_);
            // The wrapper checks disposed_ because a cluster thread may already hold a snapshot
            // that includes this event, so it can fire after Dispose.
            AddEventToCluster(this.event_, delegate
            {
                if (this.disposed_)
                    return;
                // One call to RegNotifyChangeKeyValue reports a single change, so it must be
                // rearmed. Doing this before onChange means a change made during onChange also
                // signals the event. The return value here is ignored.
                this.Rearm();
                onChange();
            });
        }

        private void Rearm()
        {
            RegNotifyChangeKeyValue(
                this.registryKey_,
                true,
                REG_NOTIFY_CHANGE_NAME | REG_NOTIFY_CHANGE_ATTRIBUTES | REG_NOTIFY_CHANGE_LAST_SET,
                this.event_.SafeWaitHandle.DangerousGetHandle(),
                true);
        }

        
        /// <summary>
        /// Tries the full path, then drops the last segment and retries. For example, HKLM\A\B\C
        /// tries A\B\C, then A\B, then A. If A fails, RemoveLastPartOfPath returns null and an
        /// exception is thrown. A missing key is thus watched through its nearest existing
        /// ancestor, and the subtree flag lets its creation be seen.
        /// </summary>
        private IntPtr OpenRegistryKey(string key, string value)
        {
            IntPtr hive = this.HiveNumber(key);
            string subKey = this.Path(key);

            IntPtr registryKey;
            for (    
                  ;
                    0 != RegOpenKeyEx(hive, subKey, 0, STANDARD_RIGHTS_READ | KEY_QUERY_VALUE | KEY_NOTIFY, out registryKey) 
                    && (subKey = RemoveLastPartOfPath(subKey)) != null
                ; ) { }

            if (subKey == null)
                throw new ApplicationException("Could not understand registry key: " + key);

            return registryKey;
        }

        
        private IntPtr HiveNumber(string key)
        {
            string[] parts = key.Split('\\');
            // Only the first segment is examined, and the match is case-sensitive. Short names
            // exist only for HKCR, HKCU and HKLM. HKEY_PERFORMANCE_DATA and HKEY_DYN_DATA are
            // never returned.
            switch (parts[0])
            {
                case "HKEY_CLASSES_ROOT":
                case "HKCR":
                    return HKEY_CLASSES_ROOT;
                
                case "HKEY_CURRENT_USER":
                case "HKCU":
                    return HKEY_CURRENT_USER;

                case "HKEY_LOCAL_MACHINE":
                case "HKLM":
                    return HKEY_LOCAL_MACHINE;

                case "HKEY_USERS":
                    return HKEY_USERS;

                case "HKEY_CURRENT_CONFIG":
                    return HKEY_CURRENT_CONFIG;

                default:
                    throw new ArgumentException("I don't understand the hive name: '" + parts[0] + "'.");
            }
        }


        private string Path(string key)
        {
            string[] parts = key.Split('\\');
            // Drops the hive segment. For example, "HKCU\Software\X" becomes "Software\X", and a
            // key with no path gives an empty string.
            return string.Join("\\", parts, 1, parts.Length - 1);
        }

        private string RemoveLastPartOfPath(string path)
        {
            string[] parts = path.Split('\\');
            if (parts.Length > 1)
                return string.Join("\\", parts, 0, parts.Length - 1);
            
            return null;
        }

        /// <summary>
        /// Arms the first notification. With fAsynchronous true, the call returns at once and the
        /// event is signaled on a later change. A nonzero result throws.
        /// </summary>
        private WaitHandle CreateEvent(IntPtr registryKey)
        {
            AutoResetEvent handle = new AutoResetEvent(false);
            int results = RegNotifyChangeKeyValue(
                registryKey,
                true,
                REG_NOTIFY_CHANGE_NAME | REG_NOTIFY_CHANGE_ATTRIBUTES | REG_NOTIFY_CHANGE_LAST_SET,
                handle.SafeWaitHandle.DangerousGetHandle(),
                true);

            if (results != 0)
                throw new ApplicationException("Could not create event for RegistryKeyObserver.");

            return handle;
        }

        

        public void Dispose()
        {
            // A second Dispose returns early. Holding the lock keeps Dispose from interleaving
            // with DoIt's snapshot or with AddEventToCluster.
            lock (mutex_)
            {
                if (this.disposed_)
                    return;
                this.disposed_ = true;
                foreach (EventCluster cluster in eventClusters_)
                    cluster.Remove(this.event_);
                RegCloseKey(this.registryKey_);
            }
        }

        private static void AddEventToCluster(WaitHandle eventHandle, ExecuteOperationDelegate onChange)
        {
            lock (mutex_)
            {
                // Only the last cluster is filled. With 63 events per cluster, the 64th observer
                // creates a second cluster and starts its thread.
                if (eventClusters_.Count == 0 || !eventClusters_[eventClusters_.Count - 1].HasMoreSpace)
                {
                    EventCluster cluster = new EventCluster();
                    eventClusters_.Add(cluster);
                }

                EventCluster lastCluster = eventClusters_[eventClusters_.Count - 1];
                lastCluster.Add(eventHandle, onChange);
            }
        }
    }
}
