using System.Collections.Generic;
using System.Text.RegularExpressions;
using asapi;
using meldanix.helpers.externalinterfaces;
using meldanix.models.scriptlet.external;
namespace meldanix.models.scriptlet.observers
{
    // <summary>
    // This class defines observers which respond when a script is ran AND finished. A script is defined as a collection of test cases, and therefore means
    // that this observer refreshes when the collection of testcases under a script is refreshed.
    // </summary>
    public class ScriptFinishedObserver
    {
        private static List<ScriptFinishedDelegate> functions_ = new List<ScriptFinishedDelegate>();
        private static Dictionary<string, Pair<Regex, ScriptFinishedDelegate>> fixedFunctions_ = new Dictionary<string, Pair<Regex, ScriptFinishedDelegate>>();
        private static MeldanixLog LOG = MeldanixLog.GetLogger(typeof(ScriptFinishedObserver));

        // Observers added with AddObserver are "one time" observers.  They are deleted once they execute.
        // This is meant to allow a "while" loop execute in a scriptlet.
        
        // Observers added with AddFixedObserver live for the total time that we are running a given test.
        // This is meant to resemble the original scriptlet implementation, where anything may run after the script.

        #region Add Observers
        /// <summary>
        /// Add a function to be called when any script is run
        /// </summary>
        /// <param name="function">Function to be added</param>
        public static void AddObserver(ScriptFinishedDelegate function)
        {
            // The same lock guards the list that RunOneTimeObservers empties.
            lock (functions_)
            {
                functions_.Add(function);
            }
        }

        public static void AddFixedObserver(string nameOfDelegate, Regex nameRegex, ScriptFinishedDelegate function)
        {
            lock (fixedFunctions_)
            {
                // Re-adding under an existing name replaces the earlier regex and delegate.
                if (fixedFunctions_.ContainsKey(nameOfDelegate))
                    fixedFunctions_.Remove(nameOfDelegate);

                fixedFunctions_.Add(nameOfDelegate, new Pair<Regex, ScriptFinishedDelegate>(nameRegex, function));
            }
        }
        #endregion
        /// <summary>
        /// This function performs the work of calling all of the observers once the script has ran.
        /// </summary>
        /// <param name="script">Script to be observed</param>
        public static void RunObservers(Script script)
        {
            // One-time observers are queued before fixed ones, so on the UI thread they run first.
            RunOneTimeObservers(script);
            RunFixedObservers(script);
        }

        private static void RunOneTimeObservers(Script script)
        {
            // The list is copied and cleared under the lock, so each one-time observer runs at
            // most once, and observers added while these run wait for the next script.
            List<ScriptFinishedDelegate> copy = new List<ScriptFinishedDelegate>();
            lock (functions_)
            {
                foreach (ScriptFinishedDelegate f in functions_)
                    copy.Add(f);
                functions_.Clear();
            }

            LOG.Debug("Running " + copy.Count + " script finished observers.");

            // On the UI thread the observers run synchronously; from any other thread they are
            // queued to run later.
            if (MainControllerStorage.Get.IsMainUIThread)  // OK to just do the operation inline.
            {
                foreach (ScriptFinishedDelegate f in copy)
                    f(script);
            }
            else // run them in the main UI thread with a call to asynchronous process
            {
                 MainControllerStorage.Get.QueueAsynchronousProcess(delegate()
                    {
                        foreach (ScriptFinishedDelegate f in copy)
                            f(script);
                    });           
            }
        }

        private static void RunFixedObservers(Script script)
        {
            List<ScriptFinishedDelegate> copy = new List<ScriptFinishedDelegate>();
            lock (fixedFunctions_)
            {
                string scriptName = script.name();
                foreach (string fixedFunctionName in fixedFunctions_.Keys)
                {
                    // Only fixed observers whose regex matches the script name are collected; they
                    // stay registered afterwards.
                    if (fixedFunctions_[fixedFunctionName].first.IsMatch(scriptName))
                        copy.Add(fixedFunctions_[fixedFunctionName].second);
                }
            }

            // Fixed observers are always queued, even when called on the UI thread.
            MainControllerStorage.Get.QueueAsynchronousProcess(delegate()
            {
                foreach (ScriptFinishedDelegate f in copy)
                    f(script);
            });
        }
    }
}
