/*
 * Tracks one piece of script code sent to a remote scriptlet, holding its unique id, a state and
 * the returned values. The state starts as NotStarted, and NowPending marks it Pending. The
 * outcome arrives through SetResult or HasFailed. Both set the state and, when a callback was set
 * beforehand, queue it on the main controller's asynchronous queue with the current result list.
 * Result and Results then read what was stored.
 */
using System;
using System.Collections.Generic;
using meldanix.helpers.externalinterfaces;
using meldanix.models.scriptlet.external;

namespace meldanix.models.scriptlet
{
    public class DynamicCode : DynamicCodeInterface
    {
        /// <summary>
        /// Filled by SetResult and replaced with an empty list in HasFailed. Callbacks and Results
        /// receive this same list object.
        /// </summary>
        List<string> resultSet_ = new List<string>();
        CallbackDelegate callbackOperation_ = null;
        State state_;
        string jscript_;
        Guid id_;

        private RemoteScriptletInterface scriptlet_;

        /// <summary>
        /// Private, so instances are built with their scriptlet through the internal constructor,
        /// which chains here for the code, the initial state and a new id.
        /// </summary>
        private DynamicCode(string jscriptCode)
        {
            this.jscript_ = jscriptCode;
            state_ = State.NotStarted;
            id_ = CreateUniqueId();
        }

        internal DynamicCode(string jscriptCode, RemoteScriptletInterface scriptlet):this(jscriptCode)
        {
            this.scriptlet_ = scriptlet;
        }


        private static Guid CreateUniqueId()
        {
            return Guid.NewGuid();
        }

        public void SetCallback(CallbackDelegate operation)
        {
            this.callbackOperation_ = operation;
        }

        public void SetResult(string result)
        {
            state_ = State.Success;
            // Each pipe-separated field becomes one entry, so "12|ok" adds "12" and "ok", and an
            // empty string adds a single empty entry. Entries are appended to whatever the list
            // already holds.
            string[] results = result.Split(new char[] { '|' });
            foreach (string r in results)
            {
                resultSet_.Add(r);
            }
            
            // The callback is queued only if SetCallback ran before this call; a callback set
            // afterwards is not invoked for this outcome.
            if (callbackOperation_ != null)
            {
                MainControllerStorage.Get.QueueAsynchronousProcess(delegate()
                    {
                        callbackOperation_.Invoke(resultSet_);
                    });
            }


            
        }

        public void HasFailed(string exceptionInfo)
        {
            // A failure message containing PropertyNotYetAvailable gets its own state, which
            // IsFinished does not count as finished. A null message or any other text counts as a
            // plain failure.
            if (exceptionInfo != null && exceptionInfo.Contains("PropertyNotYetAvailable"))
            {
                state_ = State.PropertyNotYetAvailable;
            }
            else
            {
                state_ = State.Failed;
            }
            // Discards any earlier results, so a failed task hands an empty list to its callback
            // and to Results.
            resultSet_ = new List<string>();

            if (callbackOperation_ != null)
            {
                MainControllerStorage.Get.QueueAsynchronousProcess(delegate()
                {
                    callbackOperation_.Invoke(resultSet_);
                });
            }
        }

        public void NowPending()
        {
            state_ = State.Pending;
        }

        public State State { get { return state_; } }

        public bool IsFinished
        {
            get
            {
                // NotStarted, Pending and PropertyNotYetAvailable all read as unfinished.
                return State == State.Success || State == State.Failed;
            }
        }

        public string JScript
        {
            get { return jscript_; }
        }

        public string Result
        {
            get 
            {
                // Returns only the first entry, so "12" for a result of "12|ok". Any state other
                // than Success throws, including Failed.
                if(State == State.Success)
                {
                    if (resultSet_.Count > 0)
                    {
                        return resultSet_[0];
                    }
                    else
                    {
                        throw new System.ApplicationException("No return result was found.");
                    }
                }
                throw new System.ApplicationException("Task execution was not complete.");
            }
        }

        public List<string> Results
        {
            get { return resultSet_; }
        }

        public Guid Id
        {
            get { return id_; }
        }

        internal RemoteScriptletInterface ScriptletInterface
        {
            get { return scriptlet_; }
        }
    }


}
