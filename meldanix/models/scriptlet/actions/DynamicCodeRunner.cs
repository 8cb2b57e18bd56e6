/*
 * Tasks move from waiting_ to running_ when the page takes them, and leave running_ when the page
 * answers or the runner shuts down. mutex_ guards both collections and both flags, which the
 * page's calls and outside callers share. The page polls every 50 ms, so once the queue is
 * unpaused a queued task waits about that long before it is taken. BeginShutdown stops intake and
 * drops queued tasks, and FinishShutdown fails the tasks the page still holds; Dispose runs both
 * and then drops the browser.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using meldanix.helpers.externalinterfaces;
using meldanix.models.scriptlet.loader;
using meldanix.views.custom.controls;

namespace meldanix.models.scriptlet.actions
{
    /// <summary>
    /// Runs the JavaScript of checks, triggers and statuses on a hidden page whose scripting
    /// object is a ComResponder: the page takes the queued tasks one by one (GetNextTaskData),
    /// evaluates them and hands back each result or exception by the task's id. Create it on the
    /// main UI thread: the page lives there.
    /// </summary>
    public class DynamicCodeRunner : DynamicCodeRunnerInterface, InternalDynamicCodeRunnerInterface, JavaScriptProvider
    {
        private static MeldanixLog LOG = MeldanixLog.GetLogger(typeof(DynamicCodeRunner));

        /// <summary>
        /// The runner page: while it is open it polls for tasks, and for the JavaScript its own
        /// scriptlet queues.
        /// </summary>
        private const string RunnerPage =
            "<html><head><script type=\"text/javascript\">\n" +
            "var meldanix = {};\n" +
            "function meldanixRunTasks() {\n" +
            "  var task = window.external.GetNextTaskData();\n" +
            "  while (task != null) {\n" +
            "    var result;\n" +
            "    var failed = false;\n" +
            "    try { result = eval(task.JScript); }\n" +
            "    catch (e) { failed = true; window.external.SetException(task.Id, '' + (e.message ? e.message : e)); }\n" +
            "    if (!failed) { window.external.SetResult(task.Id, (result === undefined || result === null) ? '' : '' + result); }\n" +
            "    task = window.external.GetNextTaskData();\n" +
            "  }\n" +
            "  eval(window.external.GetJavaScriptToExecute());\n" +
            "  window.setTimeout(meldanixRunTasks, 50);\n" +
            "}\n" +
            "meldanixRunTasks();\n" +
            "</script></head><body></body></html>";

        /// <summary>
        /// A scriptlet with a name and nothing else: it gives the runner a scriptlet controller of
        /// its own, whose queued JavaScript the page runs after each batch of tasks.
        /// </summary>
        private const string CodeRunnerXml = "<scriptlet name=\"DynamicCodeRunner\"/>";

        /// <summary>
        /// Tasks queued by Add that the page has not taken yet, oldest first.
        /// </summary>
        private List<DynamicCodeInterface> waiting_ = new List<DynamicCodeInterface>();
        /// <summary>
        /// Tasks the page has taken but not answered, keyed by the string form of their id;
        /// SetResult, SetException and FinishShutdown each remove what they answer.
        /// </summary>
        private Dictionary<string, DynamicCodeInterface> running_ = new Dictionary<string, DynamicCodeInterface>();
        private object mutex_ = new object();
        /// <summary>
        /// While set, GetNextTaskData hands out nothing, but Add still queues.
        /// </summary>
        private bool paused_;
        /// <summary>
        /// Once set, Add drops new tasks; nothing clears it.
        /// </summary>
        private bool shuttingDown_;
        private Scriptlet codeRunnerScriptlet_;
        private IWebBrowser browser_;

        public DynamicCodeRunner()
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(CodeRunnerXml);
            codeRunnerScriptlet_ = new Scriptlet(new Reader(doc.DocumentElement, null), null);
            browser_ = WebBrowserAdapaterFactory.CreateInstance();
            browser_.ScriptErrorsSuppressed = true;
            // The scripting object is set before the page text, so the page's first call to
            // window.external, made as the page loads, finds it in place.
            browser_.ObjectForScripting = new ComResponder(this, this);
            browser_.DocumentText = RunnerPage;
        }

        /// <summary>
        /// The page calls this after each batch of tasks and evaluates whatever the runner
        /// scriptlet's controller has queued.
        /// </summary>
        public string GetJavaScriptToExecute()
        {
            return codeRunnerScriptlet_.ScriptletController.GetJavaScriptToExecute();
        }

        public void Add(DynamicCodeInterface dci)
        {
            lock (mutex_)
            {
                // A task added after BeginShutdown is dropped and never answered, either with a
                // result or with a failure.
                if (shuttingDown_)
                {
                    return;
                }
                waiting_.Add(dci);
            }
        }

        public ComResultData GetNextTaskData()
        {
            lock (mutex_)
            {
                // Null ends the page's task loop for this poll, and the page asks again 50 ms
                // later.
                if (paused_ || waiting_.Count == 0)
                {
                    return null;
                }
                DynamicCodeInterface next = waiting_[0];
                waiting_.RemoveAt(0);
                // The task is filed as running before the page sees it, so the answer can find it
                // by id.
                running_[next.Id.ToString()] = next;
                next.NowPending();
                return new ComResultData(next.Id.ToString(), next.JScript, true);
            }
        }

        public void SetResult(string id, string result)
        {
            // An id that is not running, as after FinishShutdown has failed the task, is ignored;
            // the page sends an empty string for an undefined or null result.
            DynamicCodeInterface task = TakeRunning(id);
            if (task != null)
            {
                task.SetResult(result);
            }
        }

        public bool SetException(string id, string exceptionInfo)
        {
            // Returns false when no running task has the id.
            DynamicCodeInterface task = TakeRunning(id);
            if (task == null)
            {
                return false;
            }
            LOG.Debug("Dynamic code failed: " + exceptionInfo);
            task.HasFailed(exceptionInfo);
            return true;
        }

        public Scriptlet GetCodeRunnerScriptlet()
        {
            return codeRunnerScriptlet_;
        }

        public void PauseQueue()
        {
            lock (mutex_)
            {
                // Tasks the page has already taken keep running and can still be answered.
                paused_ = true;
            }
        }

        public void UnpauseQueue()
        {
            lock (mutex_)
            {
                paused_ = false;
            }
        }

        public void BeginShutdown()
        {
            lock (mutex_)
            {
                shuttingDown_ = true;
                // Queued tasks are dropped unanswered; tasks the page already holds stay in
                // running_ for FinishShutdown.
                waiting_.Clear();
            }
        }

        /// <summary>
        /// Tasks that the page is still running are answered with a failure.
        /// </summary>
        public void FinishShutdown()
        {
            List<DynamicCodeInterface> running;
            lock (mutex_)
            {
                // Copied and cleared under the lock, then failed outside it, so no task's failure
                // handling runs while mutex_ is held; an answer the page sends later finds no
                // running task and is ignored.
                running = new List<DynamicCodeInterface>(running_.Values);
                running_.Clear();
            }
            foreach (DynamicCodeInterface task in running)
            {
                task.HasFailed("The dynamic code runner was shut down.");
            }
        }

        public void Dispose()
        {
            BeginShutdown();
            FinishShutdown();
            if (browser_ != null)
            {
                ((IDisposable)browser_).Dispose();
                // Clearing the field makes a second Dispose skip the browser.
                browser_ = null;
            }
        }

        private DynamicCodeInterface TakeRunning(string id)
        {
            lock (mutex_)
            {
                DynamicCodeInterface task;
                // Removing the entry here means each task is answered at most once; task stays
                // null when the id is absent.
                if (running_.TryGetValue(id, out task))
                {
                    running_.Remove(id);
                }
                return task;
            }
        }
    }
}
