/*
 * The scriptlet members that outside code may reach: name, region, check results, check status
 * codes, named values, priority, and wrapping code for a page. Scriptlet implements them.
 */
using System;
using PelviMex.AddOn;

namespace meldanix.models.scriptlet
{
    internal interface RemoteScriptletInterface
    {
        string Name { get; }
        string RegionName { get; set; }
        meldanix.helpers.externalinterfaces.CheckResultStatus getCheckResult(string checkName);
        meldanix.helpers.externalinterfaces.CheckResultStatus getCheckResult(string checkName, bool showIgnoredStatus);
        string GetExecutableJavaScriptCode(string code);
        /// <summary>
        /// A null code means the check could not answer. During a run, each report removes that
        /// check from those still pending.
        /// </summary>
        void setCheckStatusCode(string checkName, ActionItemStatus? code);
        void setValue(string name, String value);
        void SetPriority(Double value);
        string Value(string name);
        bool HasChecksDependenciesPassed(Check check);
    }
}
