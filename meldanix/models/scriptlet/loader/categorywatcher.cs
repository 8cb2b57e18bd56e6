/*
 * Watches the category's folder under .\scriptlets, resolved against the current directory, for
 * *.xml files created there or in subfolders. Each creation stamps dateTime_, and the first one
 * starts a one-shot 2-second timer. When the timer fires and 2 seconds have passed since the last
 * creation, a category reload is queued; otherwise the timer restarts. A category with a null Path
 * gets no watcher.
 */
using System;
using System.Timers;
using System.IO;

using meldanix.models.scriptlet.external;
using meldanix.helpers.externalinterfaces;

namespace meldanix.models.scriptlet.loader
{
    public class CategoryWatcher : IDisposable
    {
        Category category_;
        FileSystemWatcher watcher_;
        OnCompleteDelegate onChange_;
        DateTime dateTime_;
        Timer timer_;
        Object mutex_ = new Object();

        public CategoryWatcher(Category categoryToWatch, OnCompleteDelegate onChange)
        {
            category_ = categoryToWatch;
            onChange_ = onChange;

            if (category_.Path == null)
            {
                return;
            }

            String currDir = System.IO.Path.GetFullPath(@".\scriptlets\" + category_.Path);

            // Create a new FileSystemWatcher and set its properties.
            watcher_ = new FileSystemWatcher(currDir, "*.xml");

            // Watch for changes in file names, attributes, LastWrite and creation times.
            watcher_.NotifyFilter = NotifyFilters.FileName
                                     | NotifyFilters.Attributes
                                     | NotifyFilters.LastWrite
                                     | NotifyFilters.CreationTime;

            watcher_.IncludeSubdirectories = true;
            // Add event handlers.
            watcher_.Created += new FileSystemEventHandler(OnCreated);

            // Begin watching.
            watcher_.EnableRaisingEvents = true;
        }

        public void Dispose()
        {
            lock (mutex_)
            {
                if (timer_ != null)
                {
                    timer_.Enabled = false;
                    timer_.Dispose();
                }
                if (watcher_ != null)
                {
                    watcher_.EnableRaisingEvents = false;
                    watcher_.Dispose();
                }
            }
        }


        private void OnCreated(object s, FileSystemEventArgs a)
        {
            if (a.ChangeType == WatcherChangeTypes.Created)
            {
                lock (mutex_)
                {
                    // A new creation while the timer runs only moves the timestamp, which pushes
                    // the reload back.
                    dateTime_ = DateTime.Now;
                    if (timer_ == null)
                    {
                        StartTimer();
                    }
                }
            }
        }

        private void StartTimer()
        {
            timer_ = new System.Timers.Timer(2000);
            timer_.Elapsed += new ElapsedEventHandler(CheckTime);
            timer_.AutoReset = false;
            timer_.Start();
        }

        private void CheckTime(object s, ElapsedEventArgs a)
        {
            lock (mutex_)
            {
                // Clearing timer_ first lets the next creation after a reload start a fresh timer.
                timer_ = null;
                DateTime current = DateTime.Now;
                // For example, files created at 0 s and 1.5 s give a first check at 2 s with a 0.5
                // s gap, so the timer restarts. The check at 4 s sees a 2.5 s gap and reloads.
                if ((current - dateTime_) > TimeSpan.FromSeconds(2))
                {
                    // Do it.
                    if (onChange_ != null)
                    {
                        // The reload runs through the main controller's queue, not on the timer
                        // thread.
                        MainControllerStorage.Get.QueueAsynchronousProcess(ReloadCategory);
                    }
                }
                else
                {
                    StartTimer();
                }
            }
        }

        void ReloadCategory()
        {
            ScriptletLoader.Instance.ReloadCategory(category_, onChange_);
        }
    }
}
