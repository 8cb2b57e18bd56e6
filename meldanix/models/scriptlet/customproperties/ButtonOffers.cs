/*
 * Produces, for one page location, a JavaScript array literal that lists the loaded button-offer
 * scriptlets in priority order. It also registers the calling scriptlet to be told when that
 * category changes.
 */
using System;
using System.Collections.Generic;
using System.Text;

using meldanix.models.scriptlet.loader;
using meldanix.models.scriptlet.priority;
using meldanix.models.scriptlet.observers;
using meldanix.helpers.externalinterfaces;

namespace meldanix.models.scriptlet.customproperties
{
    class ButtonOffers
    {
        internal static string ObserveButtonOfferPriorities(Scriptlet script, string location, double minValue, ExecuteOperationDelegate onChangeOperation)
        {
            ScriptletCategoryObserver.ObserveCategory(script.Name, Category.ButtonOffer, onChangeOperation);
           
            List<ViewableScriptlet> scriptlets = ScriptletLoader.Instance.GetLoadedCategory(Category.ButtonOffer);
            // Sorting happens before filtering, so the output keeps the comparer's order among the
            // scriptlets in the location.
            scriptlets.Sort(new PriorityComparerViewableScriptlet());

            string priorityArray = BuildPriorityArray(scriptlets, location);

            return priorityArray.ToString();
        }

        private static string BuildPriorityArray(List<ViewableScriptlet> scriptlets, string location)
        {
            // Output has the form [{name: 'a',priority: P,status: 'S'},{name: 'b',priority: P}]. A
            // length above 1 means an entry already follows "[", so commas go only between
            // entries.
            StringBuilder builder = new StringBuilder("[");

            string status;
            foreach (ViewableScriptlet ws in scriptlets)
            {
                if (ScriptletInLocation(ws, location))
                {
                    if (builder.Length > 1)
                        builder.Append(",");

                    builder.Append("{name: '");
                    builder.Append(ws.Name);
                    builder.Append("',priority: ");

                    builder.Append(UtilityFunctions.ToJavaScriptString(ws.Scriptlet.Priority));

                    status = ws.Scriptlet.ScriptletController.getAttribute("message-status");
                    if (!String.IsNullOrEmpty(status) && status != "unknown")
                    {
                        builder.Append(",status: '");
                        builder.Append(status); 
                        builder.Append("'");
                    }

                    builder.Append("}");
                }
            }

            builder.Append("]");
            return builder.ToString();
        }

        private static bool ScriptletInLocation(ViewableScriptlet s, string location)
        {
            // comma separated location string
            string scriptletLocations = s.Scriptlet.ScriptletController.getAttribute("locations");
            // The list is split on ',' or '|' and compared case-insensitively with no trimming, so
            // "Home|Sidebar" matches "home", but "Home, Sidebar" does not match "sidebar".
            string[] locationList = scriptletLocations.Split(new char[2] { ',', '|' });

            foreach (string loc in locationList)
            {
                if (loc.ToLower() == location.ToLower())
                {
                    return true;
                }
            }

            return false;
        }
    }
}
