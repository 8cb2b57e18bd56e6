using System.Collections.Generic;
using meldanix.helpers.externalinterfaces;
using meldanix.models.scriptlet.loader;

namespace meldanix.models.scriptlet.observers
{
    public class ScriptletCategoryObserver
    {
        private static Dictionary<Category, Dictionary<string, ExecuteOperationDelegate>> observers_ = new Dictionary<Category, Dictionary<string, ExecuteOperationDelegate>>();

        /// <summary>
        /// Register a delegate to be called when the given category is reloaded.
        /// </summary>
        /// <param name="scriptletName">Name of the scriptlet (omit the category prefix)</param>
        /// <param name="catToObserve">Category to observe</param>
        /// <param name="onChange">Function to call when a scriptlet is readded to the category</param>
        public static void ObserveCategory(string scriptletName, Category catToObserve, ExecuteOperationDelegate onChange)
        {
            lock (observers_)
            {
                if (!observers_.ContainsKey(catToObserve))
                    observers_.Add(catToObserve, new Dictionary<string, ExecuteOperationDelegate>());

                if (observers_[catToObserve].ContainsKey(scriptletName))
                    observers_[catToObserve].Remove(scriptletName);

                observers_[catToObserve].Add(scriptletName, onChange);
            }
        }

        /// <summary>
        /// Function called internal by the scriptlet system when a scriptlet in category
        /// has changed.
        /// </summary>
        /// <param name="catToObserve">Category to observe</param>
        public static void CategoryChanged(Category catToObserve)
        {
            // The delegates are copied under the lock so they can run outside it.
            List<ExecuteOperationDelegate> operations = new List<ExecuteOperationDelegate>();
            lock (observers_)
            {
                // Nothing happens, not even a reload, when no observer is registered for the
                // category.
                if (!observers_.ContainsKey(catToObserve))
                    return;

                Dictionary<string, ExecuteOperationDelegate> forCat = observers_[catToObserve];
                foreach (string name in forCat.Keys)
                {
                    operations.Add(forCat[name]);
                }
            }

            ScriptletLoader.Instance.LoadCategory(catToObserve,
                delegate(List<ViewableScriptlet> changedScriptletList)
            {
                // The delegates run only after the reload finishes, whatever scriptlets changed.
                foreach (ExecuteOperationDelegate deleg in operations)
                    deleg();

                return null;
            });
        }
    }
}
