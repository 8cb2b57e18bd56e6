/*
 * Keeps scriptlet state as string key/value pairs in the app-state data store, with an in-memory
 * cache in front of it. Every stored key carries the Namespace prefix, while cached keys do not.
 * WriteValue updates the cache and then the store, and GetValue fills the cache from the store on
 * a miss. The bulk methods scan every store item under the prefix, and the ignored-check and
 * message-date helpers build their own sub-keys before using the same read and write path.
 */
using System;
using System.Collections.Generic;
using Meldanix.DataStore;
using System.Globalization;

namespace meldanix.models.scriptlet
{
    public class Storage
    {
        /// <summary>
        /// For example, key "X" is cached as "X" but stored as "Scriptlet.State.X".
        /// </summary>
        public static readonly string Namespace = "Scriptlet.State.";
        private static AppStateDataStore store_ = null;
        
        /// <summary>
        /// The cache is updated first, under its lock, so a following GetValue sees the new value;
        /// the store write then happens outside the lock.
        /// </summary>
        public static void WriteValue(string key, string value)
        {
            lock (cachedValues_)
            {
                cachedValues_[key] = value;
            }
            DataStore().insert(Namespace + key, value);
        }

        public static string GetValue(string key)
        {
            lock (cachedValues_)
            {
                if (cachedValues_.ContainsKey(key))
                {
                    return cachedValues_[key];
                }
                else
                {
                    string theKey = Namespace + key;

                    string value;

                    if (DataStore().contains(theKey))
                    {
                        value = DataStore().data(theKey);
                    }
                    else
                    {
                        value = "";
                    }
                    
                    // A missing store entry is cached as "", so later reads of that key return ""
                    // without asking the store until the cache is cleared or the key is written.
                    cachedValues_[key] = value;

                    return value;
                }
            }
        }

        /// <summary>
        /// Rewrites every stored setting under Namespace whose unprefixed key the predicate
        /// accepts, setting it to the given value.
        /// </summary>
        public static void ChangeMatchingSettings(Predicate<string> settingMatcher, string value)
        {
            bool changed = false;
            AppStateItemList items = DataStore().getItems();
            for (uint i = 0, len = items.size(); i < len; ++i)
            {
                string key = items.get(i).key();
                if (key.StartsWith(Namespace))
                {
                    key = key.Substring(Namespace.Length);
                    if (settingMatcher(key))
                    {
                        WriteValue(key, value);
                        changed = true;
                    }
                }
            }
            // Clearing the whole cache after any change sends later reads back to the store.
            if (changed)
            {
                lock (cachedValues_)
                {
                    cachedValues_.Clear();
                }
            }
        }

        /// <summary>
        /// Returns true when any setting under Namespace matches the predicate and holds something
        /// other than value. It reads the store directly, not the cache; for example, with value
        /// "true" and matching items "true" and "false", the second one makes the result true.
        /// </summary>
        public static bool GetUnmatchingSettings(Predicate<string> settingMatcher, string value)
        {
            bool foundUnmatchingSetting = false;

            AppStateItemList items = DataStore().getItems();
            for (uint i = 0, len = items.size(); i < len; ++i)
            {
                AppStateItem item = items.get(i);
                string key = item.key();
                if (key.StartsWith(Namespace))
                {
                    key = key.Substring(Namespace.Length);
                    if (settingMatcher(key))
                    {
                       if (value != item.value())
                       {
                           foundUnmatchingSetting = true;
                       }
                    }
                }
            }

            return foundUnmatchingSetting;
        }

        public static string StateValueKey
        {
            get { return "meldanix.models.scriptlet.views.solution.value"; }
        }

        public static void WriteCheckIgnored(string scriptletName, string checkName, bool flag)
        {
            WriteValue(CheckIgnoredKey(scriptletName, checkName), flag.ToString());
        }

        public static bool GetCheckIgnored(string scriptletName, string checkName)
        {
            // WriteCheckIgnored stores bool.ToString() text such as "True", and lowercasing maps
            // it back to true; a missing key reads as "" and gives false.
            return GetValue(CheckIgnoredKey(scriptletName, checkName)).ToLower() == "true";
        }

        /// <summary>
        /// For scriptlet A and check B this gives "CheckIgnored.A.B".
        /// </summary>
        static string CheckIgnoredKey(string scriptletName, string checkName)
        {
            return "CheckIgnored." + scriptletName + "." + checkName;
        }

        // for the specified message, reads the saved received date, and
        // if it doesn't exist, it creates it.
        static string MessageDateKey(string messageName)
        {
            return "MessageReceivedDate." + messageName;
        }
        
        public static DateTime GetMessageReceivedDate(string messageName)
        {
            string date = GetValue(MessageDateKey(messageName));
            CultureInfo english = new CultureInfo("en-US", false);
            DateTime now = DateTime.Now;
            // The stored date is parsed with en-US rules, the same culture used to write it below.
            // When nothing is stored, the short-circuit leaves now as the current time.
            bool success = ! String.IsNullOrEmpty(date) && DateTime.TryParse(date, english, DateTimeStyles.None, out now);
            if (success)
            {
                return now;
            }
            //if it doesn't exist, create it.
            WriteValue(MessageDateKey(messageName), now.ToString("G", english));
            return now;
        }

        // removes the MessageReceivedDate for the specified message name.
        public static void RemoveMessageReceivedDate(string messageName)
        {
            // The store key needs the Namespace prefix and the cache key does not, so the two
            // removals use different strings.
            string theKey = Namespace + MessageDateKey(messageName);
            lock (cachedValues_)
            {
                cachedValues_.Remove(MessageDateKey(messageName));
            }
            if (DataStore().contains(theKey))
            {
                DataStore().remove(theKey);
            }
        }
        
        private static AppStateDataStore DataStore()
        {
            if (store_ == null)
            {
                store_ = new AppStateDataStore();
            }
            return store_;
        }

        /// <summary>
        /// Maps unprefixed keys to values; it is also the lock object for every cache access.
        /// </summary>
        private static Dictionary<string, string> cachedValues_ = new Dictionary<string, string>();
    }
}
