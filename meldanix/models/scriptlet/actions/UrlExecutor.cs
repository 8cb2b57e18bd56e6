/*
 * Runs scriptlet URLs through one shared Scriptlet built from the external-executor template. That
 * scriptlet is created on first use and registered with the ScriptletLoader as its specialized
 * scriptlet. Both Execute overloads then hand the URL to its controller.
 */
using PelviMex.Diagnostic;
using System;
using PelviMex.Asapi;
using meldanix.models.scriptlet.loader;
using meldanix.models.scriptlet.actions;

namespace meldanix.models.scriptlet.actions
{
    public class UrlExecutor
    {
        private static object mutex_ = new object();
        private static Scriptlet scriptlet_ = null;

        public static void Execute(String url)
        {
            Scriptlet scriptlet = GetScriptlet();
            scriptlet.ScriptletController.ExecuteScriptletUrl(url);
        }

        public static void Execute(String url, String scriptletName)
        {
            Scriptlet scriptlet = GetScriptlet();
            scriptlet.ScriptletController.ExecuteScriptletUrl(url, scriptletName);
        }

        private static Scriptlet GetScriptlet()
        {
            // The lock makes creation and registration happen once even when calls race. The
            // template path is relative to the current working directory.
            lock (mutex_)
            {
                if (scriptlet_ == null)
                {
                    meldanix.models.scriptlet.loader.Reader reader = new meldanix.models.scriptlet.loader.Reader(@".\scriptlets\templates\ExternalExecutorScriptlet.xml");
                    scriptlet_ = new Scriptlet(reader, null);
                    ScriptletLoader loader = ScriptletLoader.Instance;
                    loader.SetSpecializedScriptlet(scriptlet_);
                }
                return scriptlet_;
            }
        }
    }
}
