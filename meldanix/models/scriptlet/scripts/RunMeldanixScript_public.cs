/*
 * Parses a script description and runs it one at a time with JavaScript feedback. Description
 * reads the name, the type (ASAPI by default), a debug flag, named JavaScript callbacks and the
 * script body, taken from a src file or inline content. Runner grants a RunPermission only when
 * idle, and tags it with a run number so that release and abort delegates from an older run do
 * nothing. RunScript wraps the page callbacks, attaches observers that queue JavaScript, loads the
 * script and executes it; completion or disposal of the permission releases the run and restores
 * the callbacks.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System;

using meldanix.helpers;
using meldanix.helpers.externalinterfaces;
using meldanix.models.scriptlet.scripts;
using meldanix.models.scriptlet.actions;

using PelviMex.Actions;

using asapi;

namespace meldanix.models.scriptlet.scripts
{
    class Description
    {
        /// <summary>
        /// Multiline lets $ match at each line end, so every span from // to the end of its line
        /// matches, including one inside a string literal.
        /// </summary>
        static System.Text.RegularExpressions.Regex commentRegex = 
            new System.Text.RegularExpressions.Regex("//.*$", System.Text.RegularExpressions.RegexOptions.Multiline);

        string name_;
        ScriptType type_;
        bool debugFlag_;
        XmlNode script_;
        Dictionary<string, string> callbacks_ = new Dictionary<string, string>();

        /// <summary>
        /// Type is read before the src readers because they branch on it, and both src readers run
        /// before ReadScriptContent because that method keeps a body already loaded. With a null
        /// rootPath, JScript or VBScript src files are not read and inline content is needed.
        /// </summary>
        public Description(XmlNode description, string rootPath)
        {
            ReadName(description);
            ReadType(description);
            ReadDebugFlag(description);
            ReadCallbacks(description);
            ReadSrcAttribute(description);
            if (rootPath != null)
            {
                ReadSrcAttributeForWindowsScript(description, rootPath);
            }
            ReadScriptContent(description);

            if (Script == null)
            {
                throw new ApplicationException(
                    "The script " + Name + " must either have a src attribute or " +
                    "a content tag to describe the actions to perform.");
            }
        }
        /// <summary>
        /// Without a name attribute, the src value serves as the name.
        /// </summary>
        private void ReadName(XmlNode description)
        {
            if (description.Attributes["name"] != null)
            {
                name_ = description.Attributes["name"].Value;
            }
            else if (description.Attributes["src"] != null)
            {
                name_ = description.Attributes["src"].Value;
            }
            else
            {
                throw new ApplicationException("Script does not have a name.");
            }
        }
        private void ReadType(XmlNode description)
        {
            if (description.Attributes["type"] != null)
            {
                string type = description.Attributes["type"].Value;
                type_ = (ScriptType)UtilityFunctions.EnumValue<ScriptType>(type);
            }
            else
            {
                type_ = ScriptType.ASAPI;
            }
        }
        private void ReadDebugFlag(XmlNode description)
        {
            // Only the exact, case-sensitive value "true" turns debugging on.
            if (description.Attributes["debug"] != null &&
                description.Attributes["debug"].Value == "true")
            {
                debugFlag_ = true;
            }
            else
            {
                debugFlag_ = false;
            }
        }
        private void ReadCallbacks(XmlNode description)
        {
            XmlNodeList children = description.ChildNodes;
            foreach (XmlNode child in children)
            {
                if (child.Name == "callback")
                {
                    if (child.Attributes["name"] == null)
                    {
                        throw new ApplicationException(
                            "scripts.Description.ReadCallbacks failed because a callback " +
                            "didn't have a name in " + name_ + ".");
                    }

                    // "test-finished" becomes "TestFinished"; a repeated callback name makes
                    // Dictionary.Add throw.
                    string callback = ConvertToCamelCase(child.Attributes["name"].Value);
                    string javascript = MakeJScriptEvalable(child.InnerText);

                    callbacks_.Add(callback, javascript);
                }
            }
        }
        /// <summary>
        /// Uppercases the first character of each hyphen-separated piece; an empty piece, as in
        /// "a--b", a trailing hyphen or an empty name, makes Substring throw.
        /// </summary>
        private string ConvertToCamelCase(string name)
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            string[] pieces = name.Split('-');
            foreach (string piece in pieces)
            {
                builder.Append(piece.Substring(0, 1).ToUpper() + piece.Substring(1));
            }
            return builder.ToString();
        }
        /// <summary>
        /// Each matched comment's text is removed with string.Replace, which deletes every
        /// occurrence of that text anywhere in the script. For example, "x(); // y" becomes "x();
        /// ".
        /// </summary>
        private string MakeJScriptEvalable(string jscript)
        {
            System.Text.RegularExpressions.MatchCollection comments =
                commentRegex.Matches(jscript);
            foreach (System.Text.RegularExpressions.Match comment in comments)
            {
                jscript = jscript.Replace(comment.Value, "");
            }

            return jscript;
        }
        private void ReadSrcAttribute(XmlNode description)
        {
            if (description.Attributes["src"] == null)
            {
                return;
            }
            string source = description.Attributes["src"].Value;
            try
            {
                if (Type == ScriptType.ASAPI)
                {
                    // The path is relative to the working directory, so src "foo" reads
                    // .\scripts\foo.xml. A null XmlResolver stops external resources from being
                    // resolved, and only IOException is wrapped, so malformed XML surfaces as
                    // XmlException.
                    string text = File.ReadAllText(@".\scripts\" + source + ".xml");
                    XmlDocument document = new XmlDocument();
                    document.XmlResolver = null;
                    document.LoadXml(text);
                    script_ = document;
                }
            }
            catch (IOException e)
            {
                throw new ApplicationException(
                    "Tried to load script (" + Name + ") src attribute (" + source + ") and failed.",
                    e);
            }
        }
        private void ReadSrcAttributeForWindowsScript(XmlNode description, string rootPath)
        {
            if (description.Attributes["src"] == null)
            {
                return;
            }
            string source = description.Attributes["src"].Value;
            try
            {                
                if (Type == ScriptType.JScript ||
                    Type == ScriptType.VBScript)
                {
                    // The file is read as plain text and wrapped in a CDATA node created by a
                    // separate document; the path is rootPath, a backslash and src.
                    string text = File.ReadAllText(rootPath + @"\" + source);
                    XmlDocument document = new XmlDocument();
                    script_ = document.CreateCDataSection(text);
                }
            }
            catch (IOException e)
            {
                throw new ApplicationException(
                    "Tried to load script (" + Name + ") src attribute (" + source + ") and failed.",
                    e);
            }
        }
        private void ReadScriptContent(XmlNode description)
        {
            // A body already loaded from src takes precedence over inline content.
            if (script_ != null)
            {
                ; //Something else is reading in the script contents.
            }
            else if (type_ == ScriptType.ASAPI)
            {
                // When several children are named Script, the last one wins.
                foreach (XmlNode child in description.ChildNodes)
                {
                    if (child.Name == "Script")
                    {
                        script_ = child;
                    }
                }
            }
            else if (type_ == ScriptType.JScript ||
                     type_ == ScriptType.VBScript)
            {
                // The last CDATA child wins, and text children are considered only when there is
                // no CDATA.
                foreach (XmlNode child in description.ChildNodes)
                {
                    if (child.NodeType == XmlNodeType.CDATA)
                    {
                        script_ = child;
                    }
                }
                if (script_ == null)
                {
                    foreach (XmlNode child in description.ChildNodes)
                    {
                        if (child.NodeType == XmlNodeType.Text)
                        {
                            script_ = child;
                        }
                    }
                }
            }
        }


        public string Name { get { return name_; } }
        public ScriptType Type { get { return type_; } }
        public bool DebugFlag { get { return debugFlag_; } }
        public XmlNode Script { get { return script_; } }
        public Dictionary<string, string> Callbacks { get { return callbacks_; } }
    }

    public class Runner
    {
        static MeldanixLog LOG = MeldanixLog.GetLogger(typeof(Runner));

        /// <summary>
        /// Guarded by mutex_; true from a granted permission until ReleasePermission.
        /// </summary>
        bool isRunningScript_;
        Script runningScript_;
        Description scriptToRun_;
        ScriptObserver scriptObserver_;
        TestRunObserver testRunObserver_;
        JavaScriptQueueInterface jscriptQueue_;
        /// <summary>
        /// Incremented for each granted permission; release, abort and completion delegates capture
        /// the value from grant time.
        /// </summary>
        int runId_;
        object mutex_ = new object();

        internal Runner()
        {
            isRunningScript_ = false;
        }

        public RunPermission GetPermissionToRun()
        {
            RunPermission permission;
            lock (mutex_)
            {
                if (!isRunningScript_)
                {
                    isRunningScript_ = true;
                    runId_++;
                    // A local copy is captured so that the delegates keep this run's number after
                    // the field moves on; for example, after run 3 ends and run 4 starts, run 3's
                    // completion callback finds 4 and does nothing.
                    int runId = runId_;
                    permission = new RunPermission(
                        delegate { IfCurrentRun(runId, ReleasePermission); },
                        new RunPermission.RunScriptDelegate(RunScript),
                        delegate { IfCurrentRun(runId, AbortScript); });
                }
                else
                {
                    permission = null;
                }
            }
            return permission;
        }

        /// <summary>
        /// Runs the operation (a release or an abort) only if the given run is still the current
        /// one, so an old permission leaves a later run alone.
        /// </summary>
        void IfCurrentRun(int runId, ExecuteOperationDelegate operation)
        {
            lock (mutex_)
            {
                if (runId == runId_)
                {
                    operation();
                }
            }
        }

        void ReleasePermission()
        {
            lock (mutex_)
            {
                // Teardown unregisters the script observer, queues JavaScript to restore the
                // wrapped callbacks and clears all per-run fields so that a new permission can be
                // granted.
                isRunningScript_ = false;
                if (runningScript_ != null && scriptObserver_ != null)
                {
                    runningScript_.unRegisterScriptObserver(scriptObserver_);
                }
                runningScript_ = null;
                scriptObserver_ = null;
                testRunObserver_ = null;
                if (jscriptQueue_ != null && scriptToRun_ != null && scriptToRun_.Callbacks != null)
                {
                    RemoveCallbacks(scriptToRun_.Callbacks, jscriptQueue_);
                }
                jscriptQueue_ = null;
                scriptToRun_ = null;
            }
        }

        /// <summary>
        /// Only the run number is read under the lock; the per-run fields are set outside it,
        /// before the script starts.
        /// </summary>
        void RunScript(Description script, JavaScriptQueueInterface jscriptQueue)
        {
            int runId;
            lock (mutex_)
            {
                runId = runId_;
            }
            jscriptQueue_ = jscriptQueue;
            scriptToRun_ = script;
            // The callbacks are installed before the script exists, and scriptToRun_ keeps their
            // names so that ReleasePermission can undo them.
            SetupCallbacks(script.Callbacks, jscriptQueue_);
            
            runningScript_ = new Script();
            scriptObserver_ = new ScriptObserverForJavaScript(jscriptQueue_);
            runningScript_.registerScriptObserver(scriptObserver_);
            testRunObserver_ = new TestRunObserverForJavaScript(jscriptQueue_);
            runningScript_.registerTestRunObserver(testRunObserver_);
            runningScript_.loadFromString(script.Script.OuterXml);
            // The action's completion delegate releases the permission only if this run is still
            // current.
            IAction action = ActionFactoryManager.Get.CreateRunScriptAction(
                runningScript_, delegate { IfCurrentRun(runId, ReleasePermission); });
            ActionFactoryManager.Get.ExecuteAction(action);
        }

        /// <summary>
        /// For callback name C and namespace N, the queued code saves N.C into N.original.C once,
        /// while that slot is null or undefined. It then replaces N.C with a wrapper that calls the
        /// previous function and then the user code with up to seven arguments. Repeated setups
        /// chain wrappers, but the saved original stays the first one.
        /// </summary>
        static void SetupCallbacks(Dictionary<string, string> callbacks, JavaScriptQueueInterface queue)
        {
            foreach (string callbackName in callbacks.Keys)
            {
                string namespaceString = ObserverUtilities.Namespace;
                string callbackFunction = namespaceString + callbackName;
                string originalCallbackFunction = namespaceString + "original." + callbackName;
                System.Text.StringBuilder setup = new System.Text.StringBuilder();
                setup.Append("(function(){ \n");
                setup.Append("if( " + originalCallbackFunction + " == null ) {\n");
                setup.Append("  " + originalCallbackFunction + " = " + callbackFunction + ";\n");
                setup.Append("}\n");
                setup.Append("var original = " + callbackFunction + "; \n");
                setup.Append(callbackFunction + " = function(a,b,c,d,e,f,g) { \n");
                setup.Append("original(a,b,c,d,e,f,g);\n");
                setup.Append("(" + callbacks[callbackName] + ")(a,b,c,d,e,f,g); \n");
                setup.Append("}\n");
                setup.Append("})();\n");
                queue.AddJavaScript(setup.ToString());
            }
        }

        /// <summary>
        /// Restores the saved original and clears its slot, which removes every chained wrapper for
        /// that name at once and lets the next setup save again.
        /// </summary>
        static void RemoveCallbacks(Dictionary<string, string> callbacks, JavaScriptQueueInterface queue)
        {
            foreach (string callbackName in callbacks.Keys)
            {
                string namespaceString = ObserverUtilities.Namespace;
                string callbackFunction = namespaceString + callbackName;
                string originalCallbackFunction = namespaceString + "original." + callbackName;
                System.Text.StringBuilder cleanup = new System.Text.StringBuilder();
                cleanup.Append("if( "+ originalCallbackFunction + " != null ) { \n");
                cleanup.Append("  " + callbackFunction + " = " + originalCallbackFunction + ";\n");
                cleanup.Append("  " + originalCallbackFunction + " = null; \n");
                cleanup.Append("} \n");
                queue.AddJavaScript(cleanup.ToString());
            }
        }

        /// <summary>
        /// Does nothing when no script is running.
        /// </summary>
        void AbortScript()
        {
            lock (mutex_)
            {
                if (runningScript_ != null)
                {
                    runningScript_.abort();
                }
            }
        }

    }

    /// <summary>
    /// Hands the caller one-shot access to a run: each delegate is cleared after its first call, so
    /// repeated RunScript, AbortScript or Dispose calls do nothing. Dispose releases the run.
    /// </summary>
    public class RunPermission : IDisposable
    {
        internal delegate void RunScriptDelegate(Description script, JavaScriptQueueInterface jscriptQueue);

        ExecuteOperationDelegate releasePermission_;
        RunScriptDelegate runScript_;
        ExecuteOperationDelegate abortScript_;

        internal RunPermission(
            ExecuteOperationDelegate releasePermission,
            RunScriptDelegate runScript,
            ExecuteOperationDelegate abortScript)
        {
            releasePermission_ = releasePermission;
            runScript_ = runScript;
            abortScript_ = abortScript;
        }

        /// <summary>
        /// Only the first call starts a script.
        /// </summary>
        internal void RunScript(Description script, JavaScriptQueueInterface jscriptQueue)
        {
            if (runScript_ != null)
            {
                runScript_(script, jscriptQueue);
            }
            runScript_ = null;
        }

        internal void AbortScript()
        {
            if (abortScript_ != null)
            {
                abortScript_();
            }
            abortScript_ = null;
        }

        /// <summary>
        /// Release is routed through the run-number check, so disposing a permission after a newer
        /// run has started leaves that run alone.
        /// </summary>
        public void Dispose()
        {
            if (releasePermission_ != null)
            {
                releasePermission_();
            }
            releasePermission_ = null;
        }
    }

}
