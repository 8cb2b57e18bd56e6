/*
 * Holds the displayable outcome of one check: the scriptlet converted to a ViewableScriptlet, the
 * check name, its ActionItemStatus, an issue count and a delegate that answers whether the check
 * is ignored. The location is not a constructor argument and is assigned afterwards through
 * ScriptletLocation.
 */
using meldanix.helpers;
using meldanix.helpers.externalinterfaces;
using PelviMex.AddOn;


namespace meldanix.models.scriptlet
{
    public class CheckResult : CheckResultInterface
    {
        public delegate bool IsIgnoredDelegate();
        
        Category location_;
        IsIgnoredDelegate isIgnored_;
        ViewableScriptlet scriptletToDisplay_;
        string checkName_;
        ActionItemStatus code_;
        int issueCount_ = 1;
        
        public CheckResult(Scriptlet scriptlet, 
                           string checkName,
                           ActionItemStatus code,
                           int issueCount, 
                           IsIgnoredDelegate isIgnored)
        {
            scriptletToDisplay_ = ViewableScriptlet.CompleteScriptletConversion(scriptlet);
            checkName_ = checkName;
            code_ = code;
            issueCount_ = issueCount;
            
            isIgnored_ = isIgnored;
        }

        /// <summary>
        /// Compares name, issue count, location and scriptlet but not status or the ignore
        /// delegate, so two results that differ only in status are equal; this overload is not an
        /// override of object.Equals.
        /// </summary>
        public bool Equals(CheckResult rhs)
        {
            if (rhs == null)
            {
                return false;
            }

            return
                checkName_ == rhs.checkName_ &&
                issueCount_ == rhs.issueCount_ &&
                location_ == rhs.location_ &&
                scriptletToDisplay_ == rhs.scriptletToDisplay_;
        }
                

        public ViewableScriptlet Scriptlet { get { return scriptletToDisplay_; } }
        public string Name { get { return checkName_; } }
        public ActionItemStatus Status { get { return code_; } }
        public Category ScriptletLocation { get { return location_; } set { location_ = value; } }
        public int IssueCount { get { return issueCount_; } }
        /// <summary>
        /// The delegate runs on every read, so the answer can change after construction.
        /// </summary>
        public bool IsIgnored { get { return isIgnored_(); } }
    }

}
