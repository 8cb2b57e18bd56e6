/*
 * Turns script engine callbacks into JavaScript call strings and queues them on the
 * JavaScriptQueueInterface given at construction, so a page can follow a running script. Only
 * start, progress, finish and abort produce calls; every other callback is an empty override.
 */
using System.Reflection.Emit;
using System.Text;

using meldanix.helpers.externalinterfaces;
using asapi;

namespace meldanix.models.scriptlet.actions
{
    class ScriptObserverForJavaScript : asapi.ScriptObserver
    {
        private JavaScriptQueueInterface queue_;

        internal ScriptObserverForJavaScript(JavaScriptQueueInterface js)
        {
            queue_ = js;
        }

        public override void handleEngineShutDown(Script script)
        {
        }


        public override void handleMissingItemForTestRun(Script script, string itemDescription)
        {
        }


        public override void handlePassFinished(Script script)
        {
        }


        public override void handlePassStart(Script script)
        {
        }


        /// <summary>
        /// Queues the same ScriptFinished call as a normal finish, so the page can tell an abort
        /// apart only through the result values passed.
        /// </summary>
        public override void handleScriptAborted(Script script)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(ObserverUtilities.Namespace);
            sb.Append("ScriptFinished(");
            sb.Append(ObserverUtilities.SingleQuotedString(script.result().toString()));
            sb.Append(",");
            sb.Append(ObserverUtilities.SingleQuotedString(script.result().localizedName()));
            sb.Append(");");
            queue_.AddJavaScript(sb.ToString());
        }


        public override void handleScriptAborting(Script script)
        {
        }

        public override void handleScriptEvent(Script script)
        {
        }


        public override void handleScriptFinalSummary(Script script)
        {
        }


        public override void handleScriptFinished(Script script)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(ObserverUtilities.Namespace);
            sb.Append("ScriptFinished(");
            // The result text and its localized name are each passed through SingleQuotedString
            // and separated by a comma.
            sb.Append(ObserverUtilities.SingleQuotedString(script.result().toString()));
            sb.Append(",");
            sb.Append(ObserverUtilities.SingleQuotedString(script.result().localizedName()));
            sb.Append(");");
            queue_.AddJavaScript(sb.ToString());
        }


        public override void handleScriptMaxTimeExceeded(Script script)
        {
        }


        public override void handleScriptStart(Script script)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(ObserverUtilities.Namespace);
            sb.Append("ScriptStart(");
            sb.Append(ObserverUtilities.SingleQuotedString(script.name()));
            sb.Append(");");
            queue_.AddJavaScript(sb.ToString());
        }


        public override void handleTestProgressMessage(Script script)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(ObserverUtilities.Namespace);
            sb.Append("ScriptPercentComplete(");
            // The percentage is appended as bare text without quoting, so the page receives it as
            // a numeric argument.
            sb.Append(script.percentComplete().ToString());
            sb.Append(");");
            queue_.AddJavaScript(sb.ToString());
        }
    }
}
