using System;
using System.Collections.Generic;
using System.IO;
using meldanix.helpers.externalinterfaces;

namespace meldanix.models.scriptlet.external
{
    /// <summary>
    /// Calls back once when a file a scriptlet was read from changes. A watch is kept per owner
    /// name and path; after the callback the owner creates the watch again if it still wants it.
    /// </summary>
    public class FileWatcher
    {
        private static MeldanixLog LOG = MeldanixLog.GetLogger(typeof(FileWatcher));
        private static Dictionary<string, FileSystemWatcher> watchers_ = new Dictionary<string, FileSystemWatcher>();
        private static object mutex_ = new object();

        public static void Create(string name, string path, ExecuteOperationDelegate onChange)
        {
            string fullPath = Path.GetFullPath(path);
            string key = name + "|" + fullPath;
            FileSystemWatcher watcher;
            lock (mutex_)
            {
                if (watchers_.ContainsKey(key) || !File.Exists(fullPath))
                {
                    return;
                }
                watcher = new FileSystemWatcher(Path.GetDirectoryName(fullPath), Path.GetFileName(fullPath));
                watcher.NotifyFilter = NotifyFilters.LastWrite | NotifyFilters.Size | NotifyFilters.FileName;
                watchers_.Add(key, watcher);
            }
            FileSystemEventHandler changed = delegate(object sender, FileSystemEventArgs e)
            {
                lock (mutex_)
                {
                    // Only the first of the events one save raises is passed on.
                    if (!watchers_.ContainsKey(key) || watchers_[key] != watcher)
                    {
                        return;
                    }
                    watchers_.Remove(key);
                }
                watcher.EnableRaisingEvents = false;
                watcher.Dispose();
                LOG.Debug("File changed: " + fullPath);
                MainControllerStorage.Get.QueueAsynchronousProcess(onChange);
            };
            watcher.Changed += changed;
            watcher.Created += changed;
            watcher.EnableRaisingEvents = true;
        }
    }
}
