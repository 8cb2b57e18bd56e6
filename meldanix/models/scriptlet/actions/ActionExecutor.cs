/*
 * Runs an action string inside a loaded scriptlet by wrapping it in a meldanix.ActivateUrl
 * JavaScript call for that scriptlet's controller.
 */
using System;
using System.Text;
using meldanix.models.scriptlet.loader;

namespace meldanix.models.scriptlet.actions
{
    public class ActionExecutor
    {
        public static void ExecuteAction(String scriptletName, String action)
        {
            Scriptlet s = ScriptletLoader.Instance.GetLoadedScriptlet(scriptletName);
            StringBuilder command = new StringBuilder();

            // Backslashes are doubled before quotes are escaped, so the backslash added for a
            // quote is not doubled again; it's becomes it\'s.
            String actionString = action.Replace("\\", "\\\\").Replace("'", "\\'");

            command.Append("meldanix.ActivateUrl('");
            command.Append(actionString);
            command.Append("');");
            s.ScriptletController.RunJavaScript(command.ToString());
        }

        public static void ExecuteAction(String action)
        {
            ExecuteAction("DynamicCodeRunnerScriptlet", action);
        }

    }
}
