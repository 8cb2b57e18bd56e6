/*
 * Keeps per-user, per-scriptlet "dismissed" and "remind me later" flags in Storage, plus an
 * in-memory answer to whether any scriptlet is dismissed. Get and AreAnyDismissed read a value and
 * register a callback; Set and ResetAllDismissedFlags write values and fire the callbacks.
 * Callbacks are one-shot: each firing copies and clears its list under the lock and then runs the
 * copies outside it, so a listener must read again to hear about the next change. The aggregate
 * flag is loaded lazily from Storage, then changed only by Set(true) and ResetAllDismissedFlags.
 */
using System.Collections.Generic;
using System;

namespace meldanix.models.scriptlet.controller
{			
	public class DismissFlag
	{
		/// <summary>
		/// The callback is registered before reading, so it fires on the next change of this
		/// scriptlet's flag through Set or ResetAllDismissedFlags. Only the text "true", in any
		/// letter case, counts as dismissed.
		/// </summary>
		public static bool Get(string scriptletName, helpers.externalinterfaces.ExecuteOperationDelegate onChange)
		{
            RegisterOnChange(scriptletName, onChange);

			return Storage.GetValue(MessageDismissedKey + scriptletName).ToLower() == "true";
		}
		
		public static void Set(string scriptletName, bool newValue)
		{
            string newValueAsString = (newValue ? "true" : "false");
            // The old text is kept so callbacks fire only when the stored text changes: Set(name,
            // true) twice in a row fires them once.
            string oldValue = Storage.GetValue(MessageDismissedKey + scriptletName);

			Storage.WriteValue(MessageDismissedKey + scriptletName, newValueAsString);
            // Runs before the per-scriptlet callbacks, so aggregate listeners hear first; setting
            // false leaves the aggregate flag as it is.
            if (newValue)
            {
                SetAreAnyDismissed(true);
            }

            if (oldValue != newValueAsString)
            {
                CallOnChangedFunction(scriptletName);
            }
        }
		
		/// <summary>
		/// Stores DateTime.Now plus numDays in the current culture's "G" format and leaves the
		/// dismissed flag and callbacks alone. Example: called on day D at 10:00 with 3 stores D+3
		/// 10:00, so IsRemindMeLater is true on D, D+1 and D+2 and false from D+3; with 0 it is
		/// false at once.
		/// </summary>
		public static void SetForNumberOfDays(string scriptletName, int numDays)
		{
			DateTime reDisplayAfter = DateTime.Now.AddDays(numDays);
			Storage.WriteValue(MessageDismissedUntilKey + scriptletName, reDisplayAfter.ToString("G"));
		}

		public static bool IsRemindMeLater(string scriptletName)
		{
			string delayDate = Storage.GetValue(MessageDismissedUntilKey + scriptletName);
			DateTime delayDateTime = new DateTime();

			// Only the date part counts and the comparison is strict, so an empty, unparsable,
			// today's or past date gives false. Writing and parsing both use the current culture.
			if (!String.IsNullOrEmpty(delayDate) && DateTime.TryParse(delayDate, out delayDateTime) && DateTime.Today < delayDateTime.Date)
			{
				return true;
			}

			return false;
		}

        public static void ResetAllDismissedFlags()
        {
            // Both prefixes include the user name, so only the current user's entries change;
            // empty remind-later dates read as not delayed in IsRemindMeLater.
            Storage.ChangeMatchingSettings(delegate(string s) {
                return s.StartsWith(MessageDismissedKey);
            }, "false");

            Storage.ChangeMatchingSettings(delegate(string s) {
                return s.StartsWith(MessageDismissedUntilKey);
            }, "");

            SetAreAnyDismissed(false);
            // Fires and clears every registered per-scriptlet callback, whether or not that
            // scriptlet's flag changed.
            CallAllOnChangedFunction();
        }

        public static bool AreAnyDismissed(helpers.externalinterfaces.ExecuteOperationDelegate onChange)
        {
            // Loaded once from the current user's dismissed keys checked against "false", then
            // served from memory.
            if (!areAnyDismissed.HasValue)
            {
                areAnyDismissed = Storage.GetUnmatchingSettings(delegate(string s) {
                    return s.StartsWith(MessageDismissedKey);
                }, "false");
            }

            if (onChange != null)
            {
                lock (onAnyDismissedChangeFuncs)
                {
                    onAnyDismissedChangeFuncs.Add(onChange);
                }
            }

            return areAnyDismissed.Value;
        }

        /// <summary>
        /// Environment.UserName keeps each OS user's flags apart in the shared store; the trailing
        /// dot separates the scriptlet name.
        /// </summary>
        private static string MessageDismissedKey
        {
            get
            {
                return "MessageDismissed." + Environment.UserName + ".";
            }
        }

        private static string MessageDismissedUntilKey
        {
            get
            {
                return "MessageDismissUntil." + Environment.UserName + ".";
            }
        }

        private static void RegisterOnChange(string scriptletName, helpers.externalinterfaces.ExecuteOperationDelegate onChange)
        {
            if (onChange != null)
            {
                lock (onChangeFuncs_)
                {
                    if (!onChangeFuncs_.ContainsKey(scriptletName))
                    {
                        onChangeFuncs_.Add(scriptletName, new List<helpers.externalinterfaces.ExecuteOperationDelegate>());
                    }

                    onChangeFuncs_[scriptletName].Add(onChange);
                }
            }
        }

        private static void CallAllOnChangedFunction()
        {
            List<helpers.externalinterfaces.ExecuteOperationDelegate> funcs = new List<helpers.externalinterfaces.ExecuteOperationDelegate>();
            lock (onChangeFuncs_)
            {
                foreach (List<helpers.externalinterfaces.ExecuteOperationDelegate> f in onChangeFuncs_.Values)
                {
                    funcs.AddRange(f);
                }

                onChangeFuncs_.Clear();
            }

            // Running outside the lock lets a callback call Get to register again; it then adds to
            // the emptied dictionary rather than to the copy being run.
            foreach (helpers.externalinterfaces.ExecuteOperationDelegate f in funcs)
            {
                if (f != null)
                {
                    f();
                }
            }
        }

        private static void CallOnChangedFunction(string scriptletName)
        {
            List<helpers.externalinterfaces.ExecuteOperationDelegate> funcs = new List<helpers.externalinterfaces.ExecuteOperationDelegate>();
            lock (onChangeFuncs_)
            {
                if (onChangeFuncs_.ContainsKey(scriptletName))
                {
                    funcs.AddRange(onChangeFuncs_[scriptletName]);

                    onChangeFuncs_[scriptletName].Clear();
                }
            }

            foreach (helpers.externalinterfaces.ExecuteOperationDelegate f in funcs)
            {
                if (f != null)
                {
                    f();
                }
            }
        }

        private static void SetAreAnyDismissed(bool newValue)
        {
            // Reading through AreAnyDismissed forces the lazy load first, so the comparison uses
            // the stored state instead of null; null registers no callback.
            bool oldValue = AreAnyDismissed(null);
            areAnyDismissed = newValue;

            if (oldValue != newValue)
            {
                CallAnyDismissedChangedFunction();
            }
        }

        private static void CallAnyDismissedChangedFunction()
        {
            List<helpers.externalinterfaces.ExecuteOperationDelegate> funcs = new List<helpers.externalinterfaces.ExecuteOperationDelegate>();
            lock (onAnyDismissedChangeFuncs)
            {
                onAnyDismissedChangeFuncs.ForEach(delegate(helpers.externalinterfaces.ExecuteOperationDelegate f) {
                    funcs.Add(f);
                });
 
                onAnyDismissedChangeFuncs.Clear();
            }

            foreach (helpers.externalinterfaces.ExecuteOperationDelegate f in funcs)
            {
                if (f != null)
                {
                    f();
                }
            }
        }

        /// <summary>
        /// Scriptlet name to callbacks waiting for that scriptlet's next change; every access locks
        /// this dictionary.
        /// </summary>
        private static Dictionary<string, List<helpers.externalinterfaces.ExecuteOperationDelegate>> onChangeFuncs_ = new Dictionary<string, List<helpers.externalinterfaces.ExecuteOperationDelegate>>();
        private static List<helpers.externalinterfaces.ExecuteOperationDelegate> onAnyDismissedChangeFuncs = new List<helpers.externalinterfaces.ExecuteOperationDelegate>();
        /// <summary>
        /// Null until AreAnyDismissed first reads Storage.
        /// </summary>
        private static bool? areAnyDismissed = null;
	}
}
