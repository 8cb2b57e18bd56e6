/*
 * Keeps one process-wide index of scriptlets by name and one CategoryData per category, and counts
 * each category's running scriptlets in RunCount so that a category's completion callbacks fire
 * only when that count falls to zero. LoadCategory picks a source (troubleshooters, cached
 * downloaded content, or a folder of XML files), AddScriptlet indexes each new Scriptlet, and
 * RunAll starts them. Scriptlet.Run calls ScriptletRunStarted and its end calls
 * ScriptletRunFinished; these raise and lower RunCount and call FireIfComplete. A separate global
 * list of callbacks waits until no scriptlet anywhere is running. Shared maps are guarded by
 * mutex_, and callbacks are queued to the main controller rather than called inline.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using asapi;
using PelviMex.AddOn;
using meldanix.helpers.externalinterfaces;
using meldanix.helpers.externalinterfaces.events;
using meldanix.models.scriptlet.external;
using meldanix.models.scriptlet.loader.detail;
using meldanix.models.scriptlet.priority;

namespace meldanix.models.scriptlet.loader
{
    //Delegate used to signal that a trigger value property has changed for a specific script.
    public delegate void TriggerValueChangeDelegate(Scriptlet script, bool newTrigger);

    //Delegate used to respond to ScritletLoader's completion and actually display some
    //scriptlets.
    public delegate ScriptletDisplayer OnCompleteDelegate(List<ViewableScriptlet> viewableScriptlets);

    /// <summary>
    /// Loads the scriptlets of a category (the XML files under .\scriptlets\&lt;folder&gt;, or the
    /// cached downloaded content of a downloaded category, or the troubleshooters), runs them and
    /// hands the triggered, priority-filtered ones to the callers once every run has ended.
    /// Loading and the callbacks happen on the main controller's thread.
    /// </summary>
    public class ScriptletLoader
    {
        private static MeldanixLog LOG = MeldanixLog.GetLogger(typeof(ScriptletLoader));
        private static ScriptletLoader instance_;
        private static object instanceMutex_ = new object();

        private Dictionary<Category, CategoryData> categories_ = new Dictionary<Category, CategoryData>();
        private Dictionary<Category, CategoryWatcher> watchers_ = new Dictionary<Category, CategoryWatcher>();
        /// <summary>
        /// Index by name over every category plus specialized scriptlets, so names must be unique
        /// across all of them; AddScriptlet rejects a second scriptlet with a name already here.
        /// </summary>
        private Dictionary<string, Scriptlet> loaded_ = new Dictionary<string, Scriptlet>();
        /// <summary>
        /// Scriptlets whose run has started and not finished, so a scriptlet is counted once
        /// however often ScriptletRunStarted is called for it.
        /// </summary>
        private Dictionary<Scriptlet, Category> running_ = new Dictionary<Scriptlet, Category>();
        /// <summary>
        /// Callbacks waiting for running_ to empty; only ScriptletRunFinished drains this list.
        /// </summary>
        private List<VoidDelegate> runCompleteDelegates_ = new List<VoidDelegate>();
        private meldanix.models.scriptlet.troubleshooter.Loader troubleshooters_ = new meldanix.models.scriptlet.troubleshooter.Loader();
        private meldanix.models.scriptlet.scripts.Runner scriptRunner_;
        private object mutex_ = new object();

        public static ScriptletLoader Instance
        {
            get
            {
                // Lazy creation inside the lock, so concurrent first callers all get the same
                // instance.
                lock (instanceMutex_)
                {
                    if (instance_ == null)
                    {
                        instance_ = new ScriptletLoader();
                    }
                    return instance_;
                }
            }
        }

        public meldanix.models.scriptlet.scripts.Runner ScriptRunner
        {
            get
            {
                lock (mutex_)
                {
                    if (scriptRunner_ == null)
                    {
                        scriptRunner_ = new meldanix.models.scriptlet.scripts.Runner();
                    }
                    return scriptRunner_;
                }
            }
        }

        #region loading

        /// <summary>
        /// Loads the category the first time; onComplete gets its viewable scriptlets once they
        /// have all run (at once, through the main controller's queue, if they already have).
        /// </summary>
        public void LoadCategory(Category cat, OnCompleteDelegate onComplete)
        {
            CategoryData data;
            lock (mutex_)
            {
                categories_.TryGetValue(cat, out data);
            }
            // A category already known is not loaded again: the callback is added and, if RunCount
            // is already zero, queued at once; otherwise it waits for the last run to end.
            if (data != null)
            {
                if (onComplete != null)
                {
                    data.AppendOnCompleteDelegate(onComplete);
                }
                FireIfComplete(data);
                return;
            }
            data = new CategoryData(cat, onComplete);
            lock (mutex_)
            {
                categories_[cat] = data;
            }
            // RunCount is held at one until the troubleshooters have loaded, so a FireIfComplete
            // in between does nothing; the callback releases it and fires. No scriptlets are added
            // to a troubleshooter category here.
            if (cat.IsTroubleshooter)
            {
                data.RunCount++;
                troubleshooters_.LoadAllTroubleshooters(delegate()
                {
                    data.RunCount--;
                    FireIfComplete(data);
                });
                return;
            }
            if (cat.IsDownloadedContent)
            {
                LoadDownloadedCategory(data);
                return;
            }
            LoadFolder(data);
        }

        /// <summary>
        /// Drops the category's scriptlets and loads it again.
        /// </summary>
        public void ReloadCategory(Category cat, OnCompleteDelegate onComplete)
        {
            CategoryData old;
            lock (mutex_)
            {
                // The category and its scriptlets' names leave the maps together under one lock,
                // so a new load of the same names is not rejected as duplicates.
                if (categories_.TryGetValue(cat, out old))
                {
                    categories_.Remove(cat);
                    foreach (Scriptlet s in old.Scriptlets)
                    {
                        loaded_.Remove(s.Name);
                    }
                }
            }
            if (old != null)
            {
                // Disposal happens after the lock is released; a running scriptlet's Dispose calls
                // back into ScriptletRunFinished, which takes mutex_ again.
                old.Dispose();
            }
            LoadCategory(cat, onComplete);
        }

        /// <summary>
        /// Loads the scriptlets of downloaded content into a downloaded category, in place of
        /// those it held.
        /// </summary>
        internal void LoadContentFromString(Category cat, DownloadedContent content, OnCompleteDelegate onComplete)
        {
            CategoryData data;
            lock (mutex_)
            {
                if (!categories_.TryGetValue(cat, out data))
                {
                    data = new CategoryData(cat, null);
                    categories_[cat] = data;
                }
            }
            if (onComplete != null)
            {
                data.AppendOnCompleteDelegate(onComplete);
            }
            // The category gets a fresh list first, and each old scriptlet leaves loaded_ before
            // it is disposed, so a new scriptlet of the same name is accepted by AddScriptlet.
            List<Scriptlet> old = data.Scriptlets;
            data.Scriptlets = new List<Scriptlet>();
            foreach (Scriptlet s in old)
            {
                lock (mutex_)
                {
                    loaded_.Remove(s.Name);
                }
                s.Dispose();
            }
            foreach (XmlNode node in content.Xml.ChildNodes)
            {
                // Only element children are scriptlets; whitespace, comment and other nodes are
                // skipped.
                if (node.NodeType != XmlNodeType.Element)
                {
                    continue;
                }
                // A downloaded scriptlet that cannot be read is logged and left out; the rest
                // still load and run.
                try
                {
                    AddScriptlet(data, new Reader(node, cat));
                }
                catch (Exception e)
                {
                    LOG.Error("A downloaded scriptlet of " + cat.Name + " could not be read: " + e.Message);
                }
            }
            RunAll(data);
        }

        /// <summary>
        /// Makes a scriptlet that belongs to no category known by its name.
        /// </summary>
        public void SetSpecializedScriptlet(Scriptlet scriptlet)
        {
            lock (mutex_)
            {
                loaded_[scriptlet.Name] = scriptlet;
            }
        }

        private void LoadFolder(CategoryData data)
        {
            Category cat = data.Category;
            // A relative path, so it is resolved against the process's current directory; files in
            // subfolders are loaded too.
            string folder = ".\\scriptlets\\" + cat.Path;
            if (Directory.Exists(folder))
            {
                List<string> files = new List<string>(Directory.GetFiles(folder, "*.xml", SearchOption.AllDirectories));
                // Ordinal sorting gives a fixed load order, which decides which of two same-named
                // scriptlets is kept: with a.xml and b.xml both naming X, a.xml loads first and
                // b.xml's copy is disposed.
                files.Sort(StringComparer.Ordinal);
                foreach (string file in files)
                {
                    try
                    {
                        AddScriptlet(data, new Reader(file, cat));
                    }
                    catch (Exception e)
                    {
                        // A file that cannot be read is left out; the others still load.
                        LOG.Error("Scriptlet " + file + " could not be read: " + e.Message);
                    }
                }
                lock (mutex_)
                {
                    // One watcher per category, created only on the first folder load and never
                    // removed here; its callback returns null.
                    if (!watchers_.ContainsKey(cat))
                    {
                        watchers_[cat] = new CategoryWatcher(cat, delegate(List<ViewableScriptlet> reloaded) { return null; });
                    }
                }
            }
            else
            {
                LOG.Info("No scriptlet folder for " + cat.Name + ": " + folder);
            }
            // RunAll is also reached when the folder is missing, so an empty category still goes
            // from RunCount one to zero and its callbacks fire.
            RunAll(data);
        }

        /// <summary>
        /// A downloaded category is read from the newest cached manifest in its folder under the
        /// profile directory.
        /// </summary>
        private void LoadDownloadedCategory(CategoryData data)
        {
            // Holding RunCount above zero while cached content loads stops any FireIfComplete for
            // this data in the meantime; it fires once afterwards.
            data.RunCount++;
            TelrivoConstantsInterface constants = TelrivoConstantsStorage.Get;
            if (constants != null && constants.ProfileDirectory != null)
            {
                // The cache folder is the profile directory joined with the category's manifest
                // type; with no constants or profile directory nothing is loaded and the category
                // completes empty.
                string cache = Path.Combine(constants.ProfileDirectory, data.Category.ManifestType);
                new DownloadedContentLoader().LoadDownloadedContent(data.Category, cache, null);
            }
            data.RunCount--;
            FireIfComplete(data);
        }

        private void AddScriptlet(CategoryData data, Reader reader)
        {
            // The Scriptlet is built outside the lock; its constructor reads the checks and hooks
            // the reader's reload callback.
            Scriptlet scriptlet = new Scriptlet(reader, data.Category);
            lock (mutex_)
            {
                if (loaded_.ContainsKey(scriptlet.Name))
                {
                    LOG.Error("Two scriptlets are named " + scriptlet.Name + "; the later one is left out.");
                    scriptlet.Dispose();
                    return;
                }
                loaded_[scriptlet.Name] = scriptlet;
            }
            data.AddScriptlet(scriptlet);
        }

        private void RunAll(CategoryData data)
        {
            // The category counts as running until every scriptlet's first run has started.
            data.RunCount++;
            // A copy is walked so the loop stays valid if the category's list is changed or
            // replaced while scriptlets start.
            foreach (Scriptlet scriptlet in new List<Scriptlet>(data.Scriptlets))
            {
                // Each start reaches ScriptletRunStarted and raises RunCount. Example with two
                // scriptlets: the held count goes 1, 2, 3; if the first run ended during the loop
                // the count would drop to 2, not 0, so completion cannot fire before the second
                // has started.
                scriptlet.RequireCheckRerun();
            }
            data.RunCount--;
            FireIfComplete(data);
        }

        #endregion

        #region runs

        internal void ScriptletRunStarted(Scriptlet scriptlet)
        {
            CategoryData data = null;
            lock (mutex_)
            {
                if (running_.ContainsKey(scriptlet))
                {
                    return;
                }
                // The category is recorded at start; a scriptlet with no category (a specialized
                // one) is tracked only for the global run-complete callbacks.
                running_[scriptlet] = scriptlet.Category;
                if (scriptlet.Category != null)
                {
                    categories_.TryGetValue(scriptlet.Category, out data);
                }
            }
            // Only a scriptlet still in the category's list counts towards its RunCount, so one
            // already replaced or left out does not.
            if (data != null && data.Find(scriptlet))
            {
                data.RunCount++;
            }
        }

        internal void ScriptletRunFinished(Scriptlet scriptlet)
        {
            CategoryData data = null;
            List<VoidDelegate> complete = null;
            lock (mutex_)
            {
                // A finish with no matching start, such as Dispose of a scriptlet that is not
                // running, is ignored.
                if (!running_.ContainsKey(scriptlet))
                {
                    return;
                }
                running_.Remove(scriptlet);
                if (scriptlet.Category != null)
                {
                    categories_.TryGetValue(scriptlet.Category, out data);
                }
                // The pending list is swapped for an empty one inside the lock and called outside
                // it, so a callback that registers again waits for the next time running_ empties.
                if (running_.Count == 0 && runCompleteDelegates_.Count > 0)
                {
                    complete = runCompleteDelegates_;
                    runCompleteDelegates_ = new List<VoidDelegate>();
                }
            }
            if (data != null && data.Find(scriptlet))
            {
                data.RunCount--;
                FireIfComplete(data);
            }
            if (complete != null)
            {
                foreach (VoidDelegate onComplete in complete)
                {
                    // Each callback is queued to the main controller, not run here.
                    MainControllerStorage.Get.QueueAsynchronousProcess(delegate() { onComplete(); });
                }
            }
        }

        /// <summary>
        /// Calls onComplete the next time no scriptlet is running.
        /// </summary>
        public void RegisterScriptletRunCompleteDelegate(VoidDelegate onComplete)
        {
            lock (mutex_)
            {
                // If nothing runs after this, onComplete is never called; use
                // RegisterAndRunScriptletRunCompleteDelegate to cover an idle loader.
                runCompleteDelegates_.Add(onComplete);
            }
        }

        /// <summary>
        /// Calls onComplete once no scriptlet is running: at once (queued) if none is.
        /// </summary>
        public void RegisterAndRunScriptletRunCompleteDelegate(VoidDelegate onComplete)
        {
            lock (mutex_)
            {
                // The check and the add share one lock with ScriptletRunFinished, so a run ending
                // in between cannot leave the callback waiting.
                if (running_.Count > 0)
                {
                    runCompleteDelegates_.Add(onComplete);
                    return;
                }
            }
            MainControllerStorage.Get.QueueAsynchronousProcess(delegate() { onComplete(); });
        }

        /// <summary>
        /// Runs the category's scriptlets again (their priorities with them), then calls onDone.
        /// </summary>
        public void RerunPriorities(Category cat, ExecuteOperationDelegate onDone)
        {
            List<Scriptlet> scriptlets;
            lock (mutex_)
            {
                CategoryData data;
                // A category not loaded gives an empty list, so onDone is simply queued.
                scriptlets = categories_.TryGetValue(cat, out data) ? new List<Scriptlet>(data.Scriptlets) : new List<Scriptlet>();
            }
            foreach (Scriptlet scriptlet in scriptlets)
            {
                // Each rerun marks its scriptlet running before the next line, so onDone waits for
                // them; while evaluations are disabled nothing starts and onDone is queued at
                // once.
                scriptlet.RequireCheckRerun();
            }
            // running_ covers every category, so onDone waits until no scriptlet anywhere is
            // running, not only this category's.
            RegisterAndRunScriptletRunCompleteDelegate(delegate() { onDone(); });
        }

        public void UnregisterLoadCallback(Category cat, OnCompleteDelegate onComplete)
        {
            CategoryData data;
            lock (mutex_)
            {
                categories_.TryGetValue(cat, out data);
            }
            if (data != null)
            {
                data.UnregisterOnCompleteDelegate(onComplete);
            }
        }

        private void FireIfComplete(CategoryData data)
        {
            // Called after every change that may lower RunCount; it queues the category's
            // completion event only when no run is counted.
            if (data.RunCount > 0)
            {
                return;
            }
            ExecuteOperationDelegate onComplete = data.GetOnCompleteEvent();
            MainControllerStorage.Get.QueueAsynchronousProcess(onComplete);
        }

        #endregion

        #region lookup

        public Scriptlet GetLoadedScriptlet(string name)
        {
            // Dictionary lookups throw on a null key, so a null name is answered with null first.
            if (name == null)
            {
                return null;
            }
            lock (mutex_)
            {
                Scriptlet scriptlet;
                return loaded_.TryGetValue(name, out scriptlet) ? scriptlet : null;
            }
        }

        /// <summary>
        /// The category's triggered scriptlets that may be shown, after the priority filter; an
        /// empty list for a category not loaded.
        /// </summary>
        public List<ViewableScriptlet> GetLoadedCategory(Category cat)
        {
            List<Scriptlet> scriptlets;
            lock (mutex_)
            {
                CategoryData data;
                if (!categories_.TryGetValue(cat, out data))
                {
                    return new List<ViewableScriptlet>();
                }
                // The list is copied under the lock and filtered outside it, so the priority
                // filter runs without holding mutex_.
                scriptlets = new List<Scriptlet>(data.Scriptlets);
            }
            return CategoryData.Viewable(scriptlets);
        }

        public bool IsCategoryComplete(Category cat)
        {
            lock (mutex_)
            {
                CategoryData data;
                // An unknown category counts as not complete.
                return categories_.TryGetValue(cat, out data) && data.IsComplete;
            }
        }

        public meldanix.models.scriptlet.troubleshooter.Troubleshooter GetLoadedTroubleshooter(string name)
        {
            return troubleshooters_.GetLoadedTroubleshooter(name);
        }

        #endregion
    }
}
