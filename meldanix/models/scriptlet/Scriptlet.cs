using System;
using System.Collections.Generic;
using System.Text;
using meldanix.helpers.externalinterfaces;
using meldanix.models.scriptlet.actions;
using meldanix.models.scriptlet.external;
using meldanix.models.scriptlet.loader;
using meldanix.models.scriptlet.observers;
using PelviMex.AddOn;

namespace meldanix.models.scriptlet
{
    //Function to retrieve the html for a scriptlet given a current style.
    public delegate string GenerateHtmlDelegate(DisplayStyle style, string id);

    // Interface used to unregister an object from the core objects observer lists
    // See CONFIG.20091202.16.24.51.0103.doc for details
    internal interface Unregisterable
    {
        /// <summary>
        /// Removes this object from every observer list it joined; call it before dropping the
        /// object so no events reach it later.
        /// </summary>
        void unregister();
    }

    /// <summary>
    /// Whether to hold off while needed properties are not yet available.
    /// </summary>
    public enum WaitForUnavailableProperties
    {
        No,
        Yes
    }

    // Normal execution vs. spamming the console with localization strings when
    // the --localizeMock command-line flag is passed
    public enum DisplayMode
    {
        Normal,
        /// <summary>
        /// Prints localization strings to the console instead of normal display.
        /// </summary>
        LocalizationSpam
    }

    // Function to be used to asynchronously 
    //calculate whether this Scriptlet needs a refresh
    public delegate void OnRequireRedisplayDelegate(Scriptlet scriptlet);

    /// <summary>
    /// One scriptlet as it was read: its trigger, checks, status and priority code run on the
    /// dynamic code runner; the results give whether it shows (IsTriggered), its Status and its
    /// Priority, and its bodies are shown by style. Every run and rerun happens on the main
    /// controller's thread; the loader counts the runs of its category.
    /// </summary>
    public class Scriptlet : RemoteScriptletInterface
    {
        private static MeldanixLog LOG = MeldanixLog.GetLogger(typeof(Scriptlet));
        private const string PriorityCheckName = "Priority";

        private Reader reader_;
        private Category category_;
        private ScriptletController controller_;
        private DisplayStyle style_;
        private Dictionary<string, Check> checks_ = new Dictionary<string, Check>();
        private Check priorityCheck_;
        private Dictionary<string, ActionItemStatus?> checkStatuses_ = new Dictionary<string, ActionItemStatus?>();
        private List<Check> checksToRun_ = new List<Check>();
        private List<Check> startedChecks_ = new List<Check>();
        private ActionItemStatus status_ = ActionItemStatus.StickyNotEvaluated;
        private double priority_ = 0;
        private bool isTriggered_;
        private bool hasRun_;
        private bool isRunning_;
        private bool rerunRequested_;
        private bool disposed_;
        private Dictionary<string, Unregisterable> observers_ = new Dictionary<string, Unregisterable>();
        private bool observesEnumeration_;

        internal Scriptlet(Reader reader, Category category)
        {
            reader_ = reader;
            category_ = category;
            style_ = reader.DisplayStyle;
            controller_ = new ScriptletController(this);
            ReadChecks();
            reader_.Reloader = OnReload;
        }

        public string Name { get { return reader_.Name; } }
        public Category Category { get { return category_; } }
        public ScriptletController ScriptletController { get { return controller_; } }

        public DisplayStyle Style
        {
            get { return style_; }
            set { style_ = value; }
        }

        public string RegionName
        {
            get { return controller_.RegionName; }
            set { controller_.SetRegionName(value); }
        }

        public double Priority { get { return priority_; } }
        public ActionItemStatus Status { get { return status_; } }
        public bool IsTriggered { get { return isTriggered_; } }

        /// <summary>
        /// Called with this scriptlet whenever what it shows has changed.
        /// </summary>
        public OnRequireRedisplayDelegate OnRequireRedisplay { get; set; }

        #region values and bodies

        public Dictionary<string, string> Values { get { return reader_.Values; } }

        public string Value(string name)
        {
            string value;
            return reader_.Values.TryGetValue(name, out value) ? value : "";
        }

        public void setValue(string name, string value)
        {
            reader_.Values[name] = value;
        }

        /// <summary>
        /// The body for this style and the current status, else the body for this style.
        /// </summary>
        public string BodyHtml(DisplayStyle style)
        {
            string html;
            if (reader_.BodyHtmls.TryGetValue(new BodyHtmlKey(style, status_), out html)
                || reader_.BodyHtmls.TryGetValue(new BodyHtmlKey(style), out html))
            {
                return html;
            }
            return "";
        }

        public bool IsStyleAvailable(DisplayStyle style)
        {
            foreach (BodyHtmlKey key in reader_.BodyHtmls.Keys)
            {
                if (key.style_ == style)
                {
                    return true;
                }
            }
            return false;
        }

        public bool IsStyleAvailable(DisplayStyle style, ActionItemStatus status)
        {
            return reader_.BodyHtmls.ContainsKey(new BodyHtmlKey(style, status))
                || reader_.BodyHtmls.ContainsKey(new BodyHtmlKey(style));
        }

        public string getJavaScriptLibraryCode()
        {
            return reader_.LibraryCode;
        }

        /// <summary>
        /// Wraps a piece of scriptlet code (a function body that returns its result) so that it
        /// can be evaluated on a page: the scriptlet's name and library code come first.
        /// </summary>
        public string GetExecutableJavaScriptCode(string code)
        {
            StringBuilder result = new StringBuilder();
            result.Append("meldanix.scriptlet = '");
            result.Append(Name);
            result.Append("';\n");
            result.Append(reader_.LibraryCode);
            result.Append("\n(function() {\n");
            result.Append(code);
            result.Append("\n})();");
            return UtilityFunctions.ConvertLocalizationTagsInCode(result).ToString();
        }

        internal meldanix.models.scriptlet.scripts.Description GetScript(string name)
        {
            return reader_.AllScripts[name];
        }

        /// <summary>
        /// Adds the values, bodies, library code and scripts of a message to this scriptlet.
        /// </summary>
        internal void AddDataFromPartialReader(Reader partial)
        {
            foreach (KeyValuePair<string, string> value in partial.Values)
            {
                reader_.Values[value.Key] = value.Value;
            }
            foreach (KeyValuePair<BodyHtmlKey, string> body in partial.BodyHtmls)
            {
                reader_.BodyHtmls[body.Key] = body.Value;
            }
            foreach (KeyValuePair<string, meldanix.models.scriptlet.scripts.Description> script in partial.AllScripts)
            {
                reader_.AllScripts[script.Key] = script.Value;
            }
            if (!string.IsNullOrEmpty(partial.LibraryCode))
            {
                reader_.AppendLibraryCode(partial.LibraryCode);
            }
            Redisplay();
        }

        #endregion

        #region redirects

        public bool WillRedirect
        {
            get { return FindRedirect() != null; }
        }

        /// <summary>
        /// The scriptlet the first redirect whose check requirements hold points to (through a
        /// troubleshooter's start node if it names one), else this one.
        /// </summary>
        public Scriptlet GetRedirectedScriptlet()
        {
            RedirectRequest redirect = FindRedirect();
            if (redirect == null)
            {
                return this;
            }
            string destination = redirect.Destination;
            if (redirect.DestinationIsTroubleshooter)
            {
                meldanix.models.scriptlet.troubleshooter.Troubleshooter troubleshooter =
                    ScriptletLoader.Instance.GetLoadedTroubleshooter(destination);
                destination = troubleshooter.GetNodeSolution(troubleshooter.StartNode);
            }
            Scriptlet target = ScriptletLoader.Instance.GetLoadedScriptlet(destination);
            return target ?? this;
        }

        private RedirectRequest FindRedirect()
        {
            foreach (RedirectRequest redirect in reader_.Redirects)
            {
                if (redirect.ShouldExecute(getCheckResult))
                {
                    return redirect;
                }
            }
            return null;
        }

        #endregion

        #region checks

        public List<string> GetCheckNames()
        {
            return new List<string>(checks_.Keys);
        }

        /// <summary>
        /// A check as it is shown: failed checks the user ignores are shown as ignored.
        /// </summary>
        public CheckResultStatus getCheckResult(string checkName)
        {
            return getCheckResult(checkName, true);
        }

        public CheckResultStatus getCheckResult(string checkName, bool showIgnoredStatus)
        {
            Check check;
            if (!checks_.TryGetValue(checkName, out check))
            {
                return CheckResultStatus.UnknownCheckResult;
            }
            switch (check.Result)
            {
                case CheckResultStatus.RESULT_BASED_ON_FACT:
                    return CheckResultStatus.Passed;
                case CheckResultStatus.RESULT_TRUE_BUT_NOT_CERTAIN:
                    if (showIgnoredStatus && check.IsIgnored(Name))
                    {
                        return CheckResultStatus.IgnoredCheckFailed;
                    }
                    return CheckResultStatus.PresentedCheckFailed;
                default:
                    return check.Result;
            }
        }

        public bool HasChecksDependenciesPassed(Check check)
        {
            foreach (string dependency in check.Dependencies)
            {
                if (getCheckResult(dependency, false) != CheckResultStatus.RESULT_BASED_ON_FACT)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// The issues of the failed checks, ignored or not.
        /// </summary>
        public int GetTotalFailedCheckResultCount()
        {
            int count = 0;
            foreach (Check check in checks_.Values)
            {
                if (check.Result == CheckResultStatus.RESULT_TRUE_BUT_NOT_CERTAIN)
                {
                    count += check.IssueCount;
                }
            }
            return count;
        }

        public int GetIgnoredFailedCheckResultCount()
        {
            int count = 0;
            foreach (Check check in checks_.Values)
            {
                if (check.Result == CheckResultStatus.RESULT_TRUE_BUT_NOT_CERTAIN && check.IsIgnored(Name))
                {
                    count += check.IssueCount;
                }
            }
            return count;
        }

        /// <summary>
        /// A check has reported (a null code when it could not answer); once every check of
        /// the run has, the status follows.
        /// </summary>
        public void setCheckStatusCode(string checkName, ActionItemStatus? code)
        {
            if (checkName != PriorityCheckName)
            {
                checkStatuses_[checkName] = code;
            }
            if (!isRunning_)
            {
                return;
            }
            checksToRun_.RemoveAll(delegate(Check c) { return c.Name == checkName; });
            if (checksToRun_.Count == 0)
            {
                RunStatus();
            }
            else
            {
                StartReadyChecks();
            }
        }

        public void SetPriority(double value)
        {
            priority_ = value;
        }

        /// <summary>
        /// Sets the status by its name, as the status code or a page gives it.
        /// </summary>
        public void SetStatus(string status)
        {
            try
            {
                status_ = (ActionItemStatus)Enum.Parse(typeof(ActionItemStatus), status.Trim(), true);
            }
            catch (ArgumentException)
            {
                LOG.Error("Scriptlet " + Name + " gave an unknown status: " + status);
                return;
            }
            Redisplay();
        }

        #endregion

        #region running

        /// <summary>
        /// Runs the trigger, then (when triggered) the checks and the status again, now or as
        /// soon as the run in progress ends.
        /// </summary>
        public void RequireCheckRerun()
        {
            if (disposed_ || !ScriptletController.AreScriptletEvaluationsEnabled())
            {
                return;
            }
            if (isRunning_)
            {
                rerunRequested_ = true;
                return;
            }
            Run();
        }

        /// <summary>
        /// Works the status out again from the checks' last results.
        /// </summary>
        public void RequireStatusRerun()
        {
            if (disposed_ || isRunning_ || !isTriggered_)
            {
                return;
            }
            isRunning_ = true;
            ScriptletLoader.Instance.ScriptletRunStarted(this);
            RunStatus();
        }

        internal void Run()
        {
            isRunning_ = true;
            ScriptletLoader.Instance.ScriptletRunStarted(this);
            RunCode(reader_.TriggerCode, OnTriggerResult);
        }

        private void OnTriggerResult(List<string> results)
        {
            if (disposed_)
            {
                return;
            }
            bool triggered = results.Count > 0 && results[0].Trim().ToLower() == "true";
            bool changed = hasRun_ && triggered != isTriggered_;
            isTriggered_ = triggered;
            hasRun_ = true;
            if (changed)
            {
                controller_.ChangeTriggerValue(triggered);
            }
            if (!triggered)
            {
                status_ = ActionItemStatus.StickyNotEvaluated;
                FinishRun();
                return;
            }
            checksToRun_ = new List<Check>(checks_.Values);
            checksToRun_.Add(priorityCheck_);
            startedChecks_.Clear();
            StartReadyChecks();
        }

        /// <summary>
        /// Starts each check whose dependencies have all reported; if none can start (the
        /// dependencies go round in a circle) the rest start anyway.
        /// </summary>
        private void StartReadyChecks()
        {
            List<Check> ready = checksToRun_.FindAll(delegate(Check check)
            {
                foreach (string dependency in check.Dependencies)
                {
                    if (checksToRun_.Exists(delegate(Check other) { return other.Name == dependency; }))
                    {
                        return false;
                    }
                }
                return true;
            });
            if (ready.Count == 0)
            {
                ready = new List<Check>(checksToRun_);
            }
            foreach (Check check in ready)
            {
                if (!startedChecks_.Contains(check))
                {
                    startedChecks_.Add(check);
                    check.Execute();
                }
            }
        }

        private void RunStatus()
        {
            RunCode(reader_.StatusCode, OnStatusResult);
        }

        private void OnStatusResult(List<string> results)
        {
            if (disposed_)
            {
                return;
            }
            string given = results.Count > 0 ? results[0].Trim() : "";
            ActionItemStatus status = StatusFromChecks();
            if (given.Length > 0)
            {
                try
                {
                    status = (ActionItemStatus)Enum.Parse(typeof(ActionItemStatus), given, true);
                }
                catch (ArgumentException)
                {
                    LOG.Error("Scriptlet " + Name + " gave an unknown status: " + given);
                }
            }
            status_ = status;
            ReportResults();
            FinishRun();
        }

        /// <summary>
        /// A failed check with issues that the user does not ignore fails the scriptlet; if the
        /// user ignores all of them, the problem was ignored; a check whose script failed makes
        /// it a caution; else it passes.
        /// </summary>
        private ActionItemStatus StatusFromChecks()
        {
            bool failed = false, ignored = false, caution = false;
            foreach (Check check in checks_.Values)
            {
                ActionItemStatus? code;
                checkStatuses_.TryGetValue(check.Name, out code);
                if (code == ActionItemStatus.FAIL && check.IssueCount > 0)
                {
                    if (check.IsIgnored(Name))
                    {
                        ignored = true;
                    }
                    else
                    {
                        failed = true;
                    }
                }
                else if (code == ActionItemStatus.WARNING)
                {
                    caution = true;
                }
            }
            if (failed)
            {
                return ActionItemStatus.StickyFail;
            }
            if (caution)
            {
                return ActionItemStatus.StickyCaution;
            }
            if (ignored)
            {
                return ActionItemStatus.meldanixScriptletProblemWasIgnored;
            }
            return ActionItemStatus.StickyPass;
        }

        /// <summary>
        /// Hands the scriptlet's status and each check's result to the alerts cache.
        /// </summary>
        private void ReportResults()
        {
            AlertsCacheInterface alerts = AlertsCacheStorage.Get;
            if (alerts == null)
            {
                return;
            }
            alerts.RegisterScriptletStatus(Name, status_, category_ == null ? "" : category_.Name, priority_);
            foreach (Check check in checks_.Values)
            {
                ActionItemStatus? code;
                if (checkStatuses_.TryGetValue(check.Name, out code) && code.HasValue)
                {
                    Check reported = check;
                    CheckResult result = new CheckResult(this, check.Name, code.Value, check.IssueCount,
                        delegate() { return reported.IsIgnored(Name); });
                    result.ScriptletLocation = category_;
                    alerts.RegisterCheckResult(result);
                }
            }
        }

        private void FinishRun()
        {
            isRunning_ = false;
            controller_.RegisterStateWithExpandableView();
            Redisplay();
            ScriptletLoader.Instance.ScriptletRunFinished(this);
            if (rerunRequested_)
            {
                rerunRequested_ = false;
                RequireCheckRerun();
            }
        }

        private void Redisplay()
        {
            OnRequireRedisplayDelegate redisplay = OnRequireRedisplay;
            if (redisplay != null)
            {
                redisplay(this);
            }
        }

        private void RunCode(string code, CallbackDelegate onResult)
        {
            DynamicCode dynamicCode = new DynamicCode(GetExecutableJavaScriptCode(code), this);
            dynamicCode.SetCallback(onResult);
            DynamicCodeRunner runner = (DynamicCodeRunner)MainControllerStorage.Get.DynamicCodeRunnerAsObject();
            runner.Add(dynamicCode);
        }

        private void ReadChecks()
        {
            checks_.Clear();
            foreach (KeyValuePair<string, System.Xml.XmlNode> check in reader_.Checks)
            {
                checks_.Add(check.Key, new Check(check.Value, this));
            }
            priorityCheck_ = new Check(reader_.PriorityCheck, this);
        }

        /// <summary>
        /// The scriptlet's file changed and was read again: the checks are made anew and run.
        /// </summary>
        private void OnReload(Reader reloaded)
        {
            if (disposed_)
            {
                return;
            }
            if (reader_.DisplayStyle.Name != null)
            {
                style_ = reader_.DisplayStyle;
            }
            ReadChecks();
            RequireCheckRerun();
        }

        #endregion

        #region observers

        public void RegisterPropertyObserver(asapi.DeviceProperty property, meldanix.models.scriptlet.observers.PropertyObserver observer)
        {
            if (AddObserver(observer.ObserverKey.ToString(), observer))
            {
                property.registerObserver(observer);
            }
        }

        public void RegisterMissingPropertyObserver(asapi.Device device, string propertyKey, Func<MissingPropertyObserver> createObserver)
        {
            string key = "MissingPropertyObserver|" + device.guid() + "|" + propertyKey;
            lock (observers_)
            {
                if (observers_.ContainsKey(key))
                {
                    return;
                }
            }
            MissingPropertyObserver observer = createObserver();
            AddObserver(key, observer);
            asapi.asapicsharp.registerPropertyObserver(device, "", propertyKey, observer);
        }

        public void RegisterDeviceObserver(asapi.Device device)
        {
            string key = "DeviceObserver|" + device.guid();
            lock (observers_)
            {
                if (observers_.ContainsKey(key))
                {
                    return;
                }
            }
            AddObserver(key, new meldanix.models.scriptlet.observers.DeviceObserver(device, RequireCheckRerun));
        }

        /// <summary>
        /// Runs the checks again once the engine has enumerated the devices.
        /// </summary>
        public void RegisterEnumerationCompleteObserver()
        {
            lock (observers_)
            {
                if (observesEnumeration_)
                {
                    return;
                }
                observesEnumeration_ = true;
            }
            meldanix.models.scriptlet.customproperties.EnumerationMonitor.RegisterObserver(delegate()
            {
                lock (observers_)
                {
                    observesEnumeration_ = false;
                }
                MainControllerStorage.Get.QueueAsynchronousProcess(RequireCheckRerun);
            });
        }

        private bool AddObserver(string key, Unregisterable observer)
        {
            lock (observers_)
            {
                if (observers_.ContainsKey(key))
                {
                    return false;
                }
                observers_.Add(key, observer);
                return true;
            }
        }

        /// <summary>
        /// Leaves every observer list and stops running.
        /// </summary>
        public void Dispose()
        {
            disposed_ = true;
            reader_.Reloader = null;
            OnRequireRedisplay = null;
            List<Unregisterable> observers;
            lock (observers_)
            {
                observers = new List<Unregisterable>(observers_.Values);
                observers_.Clear();
            }
            foreach (Unregisterable observer in observers)
            {
                observer.unregister();
            }
            if (isRunning_)
            {
                isRunning_ = false;
                ScriptletLoader.Instance.ScriptletRunFinished(this);
            }
        }

        #endregion
    }
}
