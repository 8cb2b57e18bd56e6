/*
 * A static registry of named callbacks, all of which are invoked whenever OnChange reports a
 * changed scriptlet. Registering a name that is already present replaces its delegate, and
 * unregistering an unknown name does nothing.
 */
using System.Collections.Generic;

namespace meldanix.models.scriptlet.observers
{
    public class StatusChangeObserver
    {
        private static object mutex_ = new object();
        private static Dictionary<string, ScriptletChangedDelegate> observers_ = new Dictionary<string, ScriptletChangedDelegate>();

        public delegate void ScriptletChangedDelegate(Scriptlet changedScriplet);

        public static void Register(string keyName, ScriptletChangedDelegate onChange)
        {
            lock (mutex_)
            {
                if (observers_.ContainsKey(keyName))
                    observers_.Remove(keyName);

                observers_.Add(keyName, onChange);
            }
        }

        public static void Unregister(string keyName)
        {
            lock (mutex_)
            {
                if (observers_.ContainsKey(keyName))
                    observers_.Remove(keyName);
            }
        }

        internal static void OnChange(Scriptlet s)
        {
            // The delegates are copied under the lock and called outside it, so a callback may
            // Register or Unregister without changing the dictionary while it is being enumerated.
            // They run on the caller's thread, in dictionary enumeration order, which is
            // unspecified.
            List<ScriptletChangedDelegate> callbacks = new List<ScriptletChangedDelegate>();
            lock (mutex_)
            {
                foreach (ScriptletChangedDelegate changeDelegate in observers_.Values)
                    callbacks.Add(changeDelegate);
            }

            foreach (ScriptletChangedDelegate changeDelegate in callbacks)
                changeDelegate(s);
        }
    }
}
