/*
 * Recursively scans the solutions folder for troubleshooter files, loads each one on a queued
 * asynchronous task, and keeps the results in a name-keyed dictionary guarded by mutex_.
 * unloadedCount_ counts files that are queued but not yet finished. When it drops to zero, the
 * completion callback stored by the first LoadAllTroubleshooters call runs once. After the first
 * load, a file watcher re-queues any file that changes, so the existing Troubleshooter is reloaded
 * in place.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.IO;
using meldanix.helpers.externalinterfaces;
using meldanix.models.scriptlet.external;
using meldanix.models.scriptlet.loader;

namespace meldanix.models.scriptlet.troubleshooter
{
  class Loader
  {
    private Object mutex_ = new Object();

    #region Loading Troubleshooters

    /// <summary>
    /// Adapts a callback that takes a list to the parameterless overload, passing it a list newly
    /// created at completion time.
    /// </summary>
    public void LoadAllTroubleshooters(OnCompleteDelegate onComplete)
    {
      LoadAllTroubleshooters(
        delegate
        {
          List<ViewableScriptlet> list = new List<ViewableScriptlet>();

          onComplete(list);
        }
        );
    }

    public void LoadAllTroubleshooters(ExecuteOperationDelegate onComplete)
    {
      // Because the scan runs inside this lock, queued LoadFile calls on other threads wait for
      // it, so unloadedCount_ cannot reach zero before every file has been counted.
      lock (mutex_)
      {
        // Only the first call scans and stores onComplete; later calls run their callback at once,
        // still inside the lock.
        if (!hasBeenLoaded_)
        {
          hasBeenLoaded_ = true;
          onComplete_ = onComplete;
          // Only check the solutions directory for troubleshooters.
          LoadDirectory(@".\scriptlets\solutions\troubleshooters");
        }
        else if (onComplete != null)
        {
          onComplete();
        }
      }
    }

    #region Finding all of the troubleshooter files

    public void LoadDirectory(string directory)
    {
      string[] allFiles = Directory.GetFiles(directory);
      // The bracketed dot matches a literal dot, and the match is case-sensitive.
      Regex r = new Regex(".*[.]troubleshooter$");

      foreach (string file in allFiles)
      {
        if (r.IsMatch(file))
        {
          LoadFileAsync(file);
        }
      }

      string[] subDirs = Directory.GetDirectories(directory);
      foreach (string subDir in subDirs)
      {
        // Recursing here loads matching files at any depth.
        LoadDirectory(subDir);
      }
    }

    #endregion

    #region Getting loaded troubleshooters

    public Troubleshooter GetLoadedTroubleshooter(string name)
    {
      lock (mutex_)
      {
        if (allTroubleshooters_.ContainsKey(name))
        {
          return allTroubleshooters_[name];
        }
        else
        {
          // The callers take null for a name that names no troubleshooter (a solution's own name).
          return null;
        }
      }
    }

    #endregion

    private Dictionary<string, Troubleshooter> allTroubleshooters_ = new Dictionary<string, Troubleshooter>();

    #endregion

    #region Loading Individual Files

    private void LoadFileAsync(string path)
    {
      // The count rises before queueing. For example, two files give 2, and the callback fires
      // when the second LoadFile brings it back to 0.
      ++unloadedCount_;
      MainControllerStorage.Get.QueueAsynchronousProcess(
        delegate
        {
          LoadFile(path);
        }
      );
    }

    private void LoadFile(string path)
    {
      lock (mutex_)
      {
        try
        {
          Reader r = new Reader(path);

          // Is is already loaded?
          if (allTroubleshooters_.ContainsKey(r.Name))
          {
            // Reloading the existing object keeps earlier references from GetLoadedTroubleshooter
            // current.
            Troubleshooter t = allTroubleshooters_[r.Name];
            t.Reload(r);
          }
          // First load
          else
          {
            Troubleshooter t = new Troubleshooter(r);
            if (allTroubleshooters_.ContainsKey(t.Name))
            {
              // This would be a problem.
              throw new ApplicationException("Multiple Troubleshooters named " + t.Name +
                " exist.");
            }
            allTroubleshooters_.Add(t.Name, t);

            // The watcher is attached only on first load, so reloads add no watchers; a change
            // goes back through LoadFileAsync and is counted again.
            FileWatcher.Create(t.Name, path,
              delegate
              {
                LoadFileAsync(path);
              }
            );
          }
        }
        finally
        {
          // This runs even when reading throws, so one bad file still lets the count reach zero.
          --unloadedCount_;
          if (unloadedCount_ == 0 && onComplete_ != null)
          {
            onComplete_();
            // Cleared so that later watcher-driven reloads don't call it again.
            onComplete_ = null;
          }
        }
      }
    }

    #endregion

    #region Properties

    /// <summary>
    /// Set by the first LoadAllTroubleshooters call and never reset.
    /// </summary>
    private bool hasBeenLoaded_;
    private int unloadedCount_;
    private ExecuteOperationDelegate onComplete_;

    #endregion
  }
}
