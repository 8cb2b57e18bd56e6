using System.Text;
using meldanix.helpers.externalinterfaces;

namespace meldanix.models.scriptlet.actions
{
    /// <summary>
    /// JavaScript waiting for a page to run it: the page asks for it with GetJavaScriptToExecute,
    /// which hands out everything queued so far, in order, and empties the queue.
    /// </summary>
    public class JavaScriptQueue : JavaScriptQueueInterface
    {
        private StringBuilder code_ = new StringBuilder();

        public void AddJavaScript(string code)
        {
            lock (code_)
            {
                code_.Append(code);
                code_.Append("\n");
            }
        }

        public string GetJavaScriptToExecute()
        {
            lock (code_)
            {
                string result = code_.ToString();
                code_.Length = 0;
                return result;
            }
        }
    }
}
