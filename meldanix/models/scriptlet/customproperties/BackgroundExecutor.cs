/*
 * Runs an external program on a thread-pool thread and caches its exit code per path and argument
 * string, so property getters can return at once and learn the result later. GetExecutionResult
 * reads the cache or queues a run; RunInBackgroundThread waits for the process, stores the outcome
 * under mutex_ and then calls the caller's onReload. Entries are never removed, so a cached
 * success or failure is returned until RefreshProperty runs the program again and overwrites it.
 */
using System.Collections.Generic;
using meldanix.helpers.externalinterfaces;
using System.Diagnostics;
using System.Threading;
using System;

namespace meldanix.models.scriptlet.customproperties
{
    internal class BackgroundExecutor
    {
        private class ExecutionData
        {
            public string path;
            public string args;
            public ProcessPriorityClass priority;
            public ExecuteOperationDelegate onReload;
        }

        public static int? GetExecutionResult(string path, string args, ProcessPriorityClass priority, ExecuteOperationDelegate onReload)
        {
            string key = CacheKey(path, args);
            lock (mutex_)
            {
                // A cached failure returns null without a new run. An entry appears only after a
                // run ends, so each call made while a run is still going queues a run of its own.
                if (cachedResults_.ContainsKey(key))
                {
                    Pair<int, bool> result = cachedResults_[key];
                    if (result.second == true)
                    {
                        return result.first;
                    }
                    else
                    {
                        return null;
                    }
                }                
            }

            ExecuteProcess(path, args, priority, onReload);
            return null;
        }

        public static void RefreshProperty(string path, string args, ProcessPriorityClass priority, ExecuteOperationDelegate onReload)
        {
            string key = CacheKey(path, args);

            // Queues a run whatever the cache holds; the old cached value is still returned until
            // the new run finishes.
            ExecuteProcess(path, args, priority, onReload);
        }

        public static string GetExecutionResultAsStr(string path, string args, ProcessPriorityClass priority, ExecuteOperationDelegate onReload)
        {
            int? executionResult = GetExecutionResult(path, args, priority, onReload);
            if (executionResult == null)
            {
                return "";
            }
            else
            {
                return executionResult.ToString();
            }
        }

        #region private methods

        private static string CacheKey(string path, string args)
        {
            // Path and arguments are joined by a space: path "a.exe" with args "c;1" gives the key
            // "a.exe c;1".
            return path + " " + args;
        }

        private static void ExecuteProcess(string path, string args, ProcessPriorityClass priority, ExecuteOperationDelegate onReload)
        {
            ExecutionData data = new ExecutionData();
            data.path = path;
            data.args = args;
            data.priority = priority;
            data.onReload = onReload;

            ThreadPool.QueueUserWorkItem(new WaitCallback(RunInBackgroundThread), data);
        }

        private static void RunInBackgroundThread(object objData)
        {
            ExecutionData data = objData as ExecutionData;
            Process process = new Process();
            ProcessStartInfo psi = new ProcessStartInfo(data.path, data.args);

            try
            {
                string path;
                lock (data.path)
                {
                    path = System.IO.Path.GetDirectoryName(data.path);
                    psi.WorkingDirectory = path;
                    psi.CreateNoWindow = true;
                    psi.UseShellExecute = false;

                    LOG.Debug("Start running: (" + data.path + "), (" + data.args + ")");
                    process.StartInfo = psi;

                    process.Start();
                    try
                    {
                        // Priority can be set only once the process has started; a failure here is
                        // logged and the run goes on.
                        process.PriorityClass = data.priority;
                    }
                    catch (System.Exception e)
                    {
                        LOG.Info("Swallowed exception: " + e);
                    }

                    // Blocks this pool thread until the program exits.
                    process.WaitForExit();
                    LOG.Debug("Done running: (" + data.path + "), (" + data.args + ")");
                }

                string key = CacheKey(data.path, data.args);
                lock (mutex_)
                {
                    // The Pair holds the exit code and a success flag.
                    cachedResults_[key] = new Pair<int, bool>(process.ExitCode, true);
                }

                // Called with no null check after the result is cached, so callers must pass a
                // non-null onReload.
                data.onReload();
            }
            catch (System.Exception e)
            {
                LOG.Error("Running a background app threw an unexpected exception. app: \"" + data.path + "\", args: \"" + data.args + "\", exception: \"" + e.Message + "\"");
                if (e.InnerException != null)
                {
                    LOG.Error("Background app inner exception: " + e.InnerException.Message);
                }

                string key = CacheKey(data.path, data.args);
                lock (mutex_)
                {
                    // A failure to start or wait is stored as exit code 0 with the success flag
                    // false, which GetExecutionResult turns into null.
                    cachedResults_[key] = new Pair<int, bool>(0, false);
                }
            }
        }
        #endregion private methods
        
        private static object mutex_ = new object();
        private static Dictionary<string, Pair<int, bool>> cachedResults_ = new Dictionary<string, Pair<int, bool>>();
        
        private static MeldanixLog LOG = MeldanixLog.GetLogger(typeof(BackgroundExecutor));
    }
}
