/*
 * Turns one redirect element into a destination and a list of check requirements, then decides at
 * run time whether the redirect applies. The constructor reads the destination first, so a missing
 * destination attribute throws before any requirements are gathered. The require_pass and
 * require_fail attributes feed one shared list, and failures are marked with a leading "!".
 * ShouldExecute decodes that marker as it asks a caller-supplied function for each check's status.
 */
using System;
using System.Collections.Generic;
using meldanix.helpers.externalinterfaces;
using System.Text.RegularExpressions;

namespace meldanix.models.scriptlet
{
    class RedirectRequest
    {
        public delegate CheckResultStatus CheckResultDelegate(string checkName);
        /// <summary>
        /// Matches a destination that starts with "troubleshooter:", and group 1 captures the rest,
        /// so "troubleshooter:net" yields "net".
        /// </summary>
        private static Regex troubleshooterRegex_ = new Regex("^troubleshooter\\:(.*)$");
        private bool destinationIsTroubleshooter_;
        private string destination_;
        /// <summary>
        /// Holds check names that must pass, or that must fail when prefixed with "!", in the order
        /// the two attributes are read.
        /// </summary>
        private List<string> results_ = new List<string>();

        public RedirectRequest(System.Xml.XmlNode node)
        {
            ReadDestination(node);
            if (node.Attributes["require_pass"] != null)
            {
                AddRequirements(true, node.Attributes["require_pass"].Value);
            }
            if (node.Attributes["require_fail"] != null)
            {
                AddRequirements(false, node.Attributes["require_fail"].Value);
            }
        }

        private void ReadDestination(System.Xml.XmlNode node)
        {
            if (node.Attributes["destination"] != null)
            {
                string text = node.Attributes["destination"].Value;
                Match match = troubleshooterRegex_.Match(text);
                // Group 0 succeeds only when the whole text matched; otherwise the text is kept
                // verbatim as a plain destination.
                if (match != null && match.Groups[0].Success)
                {
                    destination_ = match.Groups[1].Value;
                    destinationIsTroubleshooter_ = true;
                }
                else
                {
                    destination_ = text;
                    destinationIsTroubleshooter_ = false;
                }
            }
            else
            {
                throw new ApplicationException("Redirect request did not specify the destination.");
            }

        }

        public bool DestinationIsTroubleshooter
        {
            get
            {
                return destinationIsTroubleshooter_;
            }
        }

        /// <summary>
        /// Returns false at the first check whose status differs from the required Passed or
        /// Failed, true when every check matches, and also true when there are no requirements.
        /// </summary>
        public bool ShouldExecute(CheckResultDelegate func)
        {
            foreach (string requirment in results_)
            {
                CheckResultStatus required = CheckResultStatus.Passed;
                string checkName = requirment;
                if (checkName.StartsWith("!"))
                {
                    checkName = requirment.Substring(1);
                    required = CheckResultStatus.Failed;
                }

                CheckResultStatus result = func(checkName);
                if (result != required)
                {
                    return false;
                }
            }
            return true;
        }

        public string Destination
        {
            get {return destination_;}
        }

        private void AddRequirements(bool wasSuccess, string valueString)
        {
            // Pipe, comma and ampersand all act alike as separators, so "a|b&c" gives three names,
            // and empty pieces from doubled separators are kept as names.
            string[] values = valueString.Split(new char[] {'|', ',', '&'});
            foreach (string passValue in values)
            {
                string resultString = wasSuccess ? "" : "!";
                resultString = resultString + passValue;
                results_.Add(resultString);
            }
        }


    }
}
