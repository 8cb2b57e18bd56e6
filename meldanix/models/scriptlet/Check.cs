/*
 * Builds one check from an XML description and turns the output of its script into a reported
 * status. The constructor reads the name attribute, the return-type list, the code element
 * (converted to JavaScript by the scriptlet interface and wrapped in a DynamicCode), any depends
 * children and an optional issue-free element. Execute only hands the code to the shared runner.
 * The outcome comes back through SetReturnValues, which DynamicCode calls with one string per
 * declared return type. Those strings go in order to the status, issue-count and priority setters,
 * and the resulting CheckResultStatus is mapped to an ActionItemStatus that is sent to the
 * scriptlet interface under the check's name.
 */
using System;
using System.Collections.Generic;

using System.Globalization;

using meldanix.helpers.externalinterfaces;
using PelviMex.AddOn;
using meldanix.models.scriptlet.actions;
using System.Xml.XPath;


namespace meldanix.models.scriptlet
{
    public class Check
    {
        static MeldanixLog LOG = MeldanixLog.GetLogger(typeof(Check));

        /// <summary>
        /// Entries of the return-type element are matched to these names case-insensitively after
        /// spaces, line breaks and hyphens are removed, so "issue-count" parses to IssueCount.
        /// </summary>
        enum ReturnType
        {
            Status, IssueCount, Priority 
        }
        /// <summary>
        /// Common signature of the three setters, so SetReturnValues can send each result string to
        /// the setter for its declared type.
        /// </summary>
        delegate void SetResultDelegate(string result);

        CheckResultStatus result_;
        string name_;
        DynamicCode code_;
        RemoteScriptletInterface scriptletInterface_;
        /// <summary>
        /// Declared order matters: the i-th string returned by the script goes to the setter for
        /// the i-th entry, and a repeated entry is applied once per occurrence.
        /// </summary>
        List<ReturnType> returnTypes_ = new List<ReturnType>();
        int issueCount_ = 1; //by default, find something wrong with the computer.
        /// <summary>
        /// Names of other checks, trimmed, taken from depends children; SetCheckResultValue
        /// requires each of them to be RESULT_BASED_ON_FACT.
        /// </summary>
        List<string> dependencies_ = new List<string>(); 
        
        /// <summary>
        /// scriptletInterface_ is assigned first because ReadCode uses it, and ReadName runs before
        /// ReadReturnType so that its error message can include the name; any reader that throws
        /// ApplicationException aborts construction.
        /// </summary>
        internal Check(System.Xml.XmlNode description, RemoteScriptletInterface scriptletInterface)
        {
            scriptletInterface_ = scriptletInterface;
            ReadName(description);
            ReadReturnType(description);
            ReadCode(description);
            ReadDependencies(description);
            ReadIssueFree(description);
        }

        internal void Execute()
        {
            // Drops values left from an earlier run so that this run's callback receives only
            // fresh results.
            code_.Results.Clear();
            // The runner is fetched as an object from shared storage and cast; results are
            // delivered to SetReturnValues, not returned here.
            DynamicCodeRunner runner = (DynamicCodeRunner)meldanix.models.scriptlet.external.MainControllerStorage.Get.DynamicCodeRunnerAsObject();
            runner.Add(code_);
        }

        SetResultDelegate GetSetResultDelegate(ReturnType rt)
        {
            if (rt == ReturnType.Status)
            {
                return new SetResultDelegate(SetCheckResultValue);
            }
            else if (rt == ReturnType.IssueCount)
            {
                return new SetResultDelegate(SetIssueCount);
            }
            else if (rt == ReturnType.Priority)
            {
                return new SetResultDelegate(SetPriority);
            }
            // Reached only for a value outside the three declared members.
            return null;
        }

        internal CheckResultStatus Result { get { return result_; } }

        void SetCheckResultValue(string value)
        {
            // A single dependency that is not RESULT_BASED_ON_FACT makes the check unanswerable;
            // the value is then not parsed and nothing is logged.
            foreach (string dependencyKey in dependencies_)
            {
                if (scriptletInterface_.getCheckResult(dependencyKey, false) != CheckResultStatus.RESULT_BASED_ON_FACT)
                {
                    result_ = CheckResultStatus.CANT_ANSWER_YES_OR_NO;
                    return;
                }
            }            
            
            // Normalising makes " True ", "TRUE" and "t rue" all read as "true"; any other text,
            // including an empty string, becomes SCRIPT_FAILED.
            string trueFalse = value.ToLower().Trim().Replace(" ", "");
            if (trueFalse == "true")
            {
                result_ = CheckResultStatus.RESULT_BASED_ON_FACT;
            } 
            else if (trueFalse == "false")
            {
                result_ = CheckResultStatus.RESULT_TRUE_BUT_NOT_CERTAIN;
            }
            else
            {
                result_ = CheckResultStatus.SCRIPT_FAILED;
            }
            LOG.Debug("Check's result value has been set: " + Name + " = " + result_.ToString());
        }
        internal int IssueCount { get { return issueCount_; } }
        /// <summary>
        /// Convert.ToInt32 parses with the current culture and throws on non-numeric text; null
        /// gives 0.
        /// </summary>
        void SetIssueCount(string value) { issueCount_ = Convert.ToInt32(value); }
        void SetPriority(string value)
        {
            try
            {
                // Fixing en-US means "0.75" reads as 0.75 on any machine; because group separators
                // are allowed, "0,75" reads as 75.
                CultureInfo en_us = CultureInfo.CreateSpecificCulture("en-US");
                double priority = Convert.ToDouble(value, en_us.NumberFormat);                
                if (scriptletInterface_ != null)
                {
                    scriptletInterface_.SetPriority(priority);
                }
            }
            catch (Exception)
            {
                // Both parse errors and errors from the interface call are logged here, so the
                // remaining results of the same run are still applied.
                LOG.Error("Could not convert priority to a valid number. Result: " + value);
            }
        }

        void SetReturnValues(List<string> results)
        {
            //The results need to be handled in the expected order.
            if (!scriptletInterface_.HasChecksDependenciesPassed(this))
            {
                result_ = CheckResultStatus.CANT_ANSWER_YES_OR_NO;
                scriptletInterface_.setCheckStatusCode(name_, null);
                return;
            }

            // A count mismatch applies no values at all; for example, if "status, issue-count" is
            // declared and one string comes back, the result is SCRIPT_FAILED.
            if (results.Count == returnTypes_.Count)
            {                
                for (int i = 0; i < returnTypes_.Count; i++)
                {
                    ReturnType type = returnTypes_[i];
                    SetResultDelegate entry = GetSetResultDelegate(type);
                    string res = results[i];
                    entry(res);
                }
            }
            else
            {
                result_ = CheckResultStatus.SCRIPT_FAILED;
            }

            // The initial WARNING is always replaced, since every switch branch assigns a value.
            ActionItemStatus? status = ActionItemStatus.WARNING;
            switch (result_)
            {
                case CheckResultStatus.SCRIPT_FAILED:
                    status = ActionItemStatus.WARNING;
                    break;
                case CheckResultStatus.ABORTED:
                    status = ActionItemStatus.NOT_YET_DONE;
                    break;
                // Null means no pass or fail verdict, the same status sent by the dependency gate
                // above.
                case CheckResultStatus.CANT_ANSWER_YES_OR_NO:
                    status = null;
                    break;
                case CheckResultStatus.RESULT_BASED_ON_FACT:
                    status = ActionItemStatus.PASS;
                    break;
                case CheckResultStatus.RESULT_TRUE_BUT_NOT_CERTAIN:
                    status = ActionItemStatus.FAIL;
                    break;
                default:
                    status = ActionItemStatus.WARNING;
                    break;
            }
            scriptletInterface_.setCheckStatusCode(name_, status);
        }

        /// <summary>
        /// Without a Status entry, script output never sets result_.
        /// </summary>
        internal bool HasStatusReturnValue()
        {
            foreach (ReturnType rt in returnTypes_)
            {
                if (rt == ReturnType.Status)
                {
                    return true;
                }
            }
            return false;
        }

        void ReadName(System.Xml.XmlNode description)
        {
            name_ = ReadNameFromXml(description);
        }
        internal string Name { get { return name_; } }

        void ReadCode(System.Xml.XmlNode description)
        {
            if (description["code"] == null)
            {
                throw new ApplicationException("All Checks must have a code block to execute.");
            }
            // The inner XML of the code element, markup included, is what the interface converts
            // into runnable JavaScript.
            string scriptSource = scriptletInterface_.GetExecutableJavaScriptCode(description["code"].InnerXml);
            code_ = new DynamicCode(scriptSource, scriptletInterface_);
            code_.SetCallback(new CallbackDelegate(SetReturnValues));
        }
        void ReadReturnType(System.Xml.XmlNode description)
        {
            if (description["return-type"] == null)
            {
                throw new ApplicationException("All checks must declare their return type.");
            }
            string handler = description["return-type"].InnerXml;
            // Splitting on comma or pipe turns "Status | issue-count" into "status" and
            // "issuecount"; an unknown name, an empty element or an empty entry between separators
            // makes Enum.Parse throw.
            string[] types = handler.Split(new []{ ',', '|' });
            foreach (string type in types)
            {
                string replacedType = type
                    .Replace(" ", "")
                    .Replace("\n", "")
                    .Replace("\r", "")
                    .Replace("-", "")
                    .ToLower();
                returnTypes_.Add((ReturnType)Enum.Parse(typeof(ReturnType), replacedType, true));
            }
            if (returnTypes_.Count == 0)
            {
                throw new ApplicationException("Check " + name_ + ": Could not interpret return type.");
            }

        }
        /// <summary>
        /// Only the presence of the element matters; its content is ignored and it sets the default
        /// issue count to zero.
        /// </summary>
        void ReadIssueFree(System.Xml.XmlNode description)
        {
            if (description["issue-free"] != null)
            {
                issueCount_ = 0;
            }
        }
        void ReadDependencies(System.Xml.XmlNode description)
        {
            // Only direct children named exactly "depends" count; duplicates are kept and inner
            // markup stays in the trimmed text.
            System.Xml.XmlNodeList depends = description.ChildNodes; 
            foreach (System.Xml.XmlNode child in depends){
                if (child.Name == "depends") {
                    dependencies_.Add(child.InnerXml.Trim());
                }
            }
        }
        public List<string> Dependencies { get { return dependencies_; } }

        /// <summary>
        /// Any exception from the storage lookup is logged at info level and treated as not
        /// ignored.
        /// </summary>
        internal bool IsIgnored(string scriptletName)
        {
            try
            {
                return Storage.GetCheckIgnored(scriptletName, name_);
            }
            catch (Exception e)
            {
                LOG.Info("Swallowed exception: " + e);
            }
            return false;
        }

        /// <summary>
        /// Static, so callers can get a check's name without building a Check; an empty name
        /// attribute is accepted.
        /// </summary>
        public static string ReadNameFromXml(System.Xml.XmlNode description)
        {
            if (description.Attributes["name"] == null)
            {
                throw new ApplicationException("All Checks must have a name attribute.");
            }
            return description.Attributes["name"].Value;
        }
    }
}
