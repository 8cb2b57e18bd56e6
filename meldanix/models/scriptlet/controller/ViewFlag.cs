/*
 * Stores a per-message "viewed" flag in Storage and runs callbacks registered through Get once,
 * when Set next changes that message's flag. The key has no user name in it, so every user shares
 * the same flag.
 */
using System;
using System.Collections.Generic;

namespace meldanix.models.scriptlet.controller
{
	public class ViewFlag
	{
		public static bool Get(string messageName, helpers.externalinterfaces.ExecuteOperationDelegate onChange)
		{
            RegisterOnChange(messageName, onChange);

			return Storage.GetValue(GetKey(messageName)).ToLower() == "true";
		}
		
		public static void Set(string messageName, bool value)
		{
            string newValueAsString = (value ? "true" : "false");
            // Set writes bool.ToString(), which is "True" or "False", so Get and Set both
            // lower-case the stored text before comparing.
            string oldValue = Storage.GetValue(GetKey(messageName)).ToLower();

			Storage.WriteValue(GetKey(messageName), value.ToString());

            // Example: stored "True" followed by Set(false) fires the callbacks, while Set(true)
            // over "True" does not.
            if (oldValue != newValueAsString)
            {
                CallOnChangedFunction(messageName);
            }
		}

        private static string GetKey(string messageName)
        {
            string messageFlagValue = "MessageViewed." + messageName;
            return messageFlagValue;
        }

        private static void RegisterOnChange(string messageName, helpers.externalinterfaces.ExecuteOperationDelegate onChange)
        {
            if (onChange != null)
            {
                lock (onChangeFuncs)
                {
                    if (!onChangeFuncs.ContainsKey(messageName))
                    {
                        onChangeFuncs.Add(messageName, new List<helpers.externalinterfaces.ExecuteOperationDelegate>());
                    }

                    onChangeFuncs[messageName].Add(onChange);
                }
            }
        }

        private static void CallOnChangedFunction(string messageName)
        {
            List<helpers.externalinterfaces.ExecuteOperationDelegate> copy = new List<helpers.externalinterfaces.ExecuteOperationDelegate>();
            // Callbacks are copied and cleared under the lock and run after it, so each runs once
            // and can call Get to register again; RegisterOnChange adds only non-null callbacks,
            // so none is null here.
            lock (onChangeFuncs)
            {
                if (onChangeFuncs.ContainsKey(messageName))
                {
                    onChangeFuncs[messageName].ForEach(delegate(helpers.externalinterfaces.ExecuteOperationDelegate f)
                    {
                        copy.Add(f);
                    });

                    onChangeFuncs[messageName].Clear();
                }
            }

            copy.ForEach(delegate(helpers.externalinterfaces.ExecuteOperationDelegate f) 
            {
                f();
            });
        }

        private static Dictionary<string, List<helpers.externalinterfaces.ExecuteOperationDelegate>> onChangeFuncs = new Dictionary<string, List<helpers.externalinterfaces.ExecuteOperationDelegate>>();
    }
}
