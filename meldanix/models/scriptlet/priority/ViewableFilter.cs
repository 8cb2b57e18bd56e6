/*
 * Orders scriptlets for display and removes overlapping ones. The ViewableScriptlet filter sorts a
 * copy with the priority comparer and keeps the first scriptlet of each view-group. A later
 * scriptlet of the same group is kept only if none of its locations has been seen in that group.
 * Kept entries with priority zero or less are then trimmed from the end. The Scriptlet overload
 * only sorts.
 */
using System.Collections.Generic;
using System;
using meldanix.models.scriptlet.scripts;

namespace meldanix.models.scriptlet.priority
{
    class ViewableFilter
    {
        public static List<ViewableScriptlet> DefaultFilter(List<ViewableScriptlet> input)
        {
            // Sorting a copy leaves the caller's list in its original order.
            ViewableScriptlet[] copy = new ViewableScriptlet[input.Count];
            input.CopyTo(copy);
            Array.Sort(copy, new PriorityComparerViewableScriptlet());
            List<ViewableScriptlet> list = new List<ViewableScriptlet>();

            Dictionary<string, string> viewGroupHashtable = new Dictionary<string, string>();

            foreach (ViewableScriptlet current in copy)
            {
                // These attribute values are used as dictionary keys, so a null view-group makes
                // ContainsKey throw.
                string lviewGroupname = current.Scriptlet.ScriptletController.getAttribute("view-group");
                string newLocationList = current.Scriptlet.ScriptletController.getAttribute("locations");
                // The first scriptlet of a group in sorted order is always kept, and its raw
                // location list is recorded.
                if (!viewGroupHashtable.ContainsKey(lviewGroupname))
                {
                    viewGroupHashtable.Add(lviewGroupname, newLocationList);
                    list.Add(current);
                }
                else
                {
                    string existingLocationList = viewGroupHashtable[lviewGroupname];
                    // If a group holds "a,b", a scriptlet with "c" is kept and the group becomes
                    // "a,b,c,", while one with "b,d" is dropped and the group stays unchanged.
                    bool merged = MergeLocationLists(ref existingLocationList, newLocationList);
                    if (merged)
                    {
                        viewGroupHashtable[lviewGroupname] = existingLocationList;
                        list.Add(current);
                    }
                }
            }

            // Only a run of non-positive priorities at the end is removed; a non-positive entry
            // followed by a positive one stays.
            while (list.Count > 0 &&
                   list[list.Count - 1].Scriptlet.Priority <= 0)
            {
                list.RemoveAt(list.Count - 1);
            }
            return list;
        }

        /// <summary>
        /// No grouping or trimming here, only a sorted copy.
        /// </summary>
        public static List<Scriptlet> DefaultFilter(List<Scriptlet> input)
        {
            Scriptlet[] copy = new Scriptlet[input.Count];
            input.CopyTo(copy);
            Array.Sort(copy, new PriorityComparerScriptlet());
            return new List<Scriptlet>(copy);
        }

        /// <summary>
        /// The ref string is written only on success, so a rejected merge leaves it untouched. A
        /// repeat inside the new list, as in "c,c", also rejects the merge. Empty new entries are
        /// skipped, and the rebuilt list ends with a comma.
        /// </summary>
        static bool MergeLocationLists(ref string locationList, string newLocations)
        {
            List<string> locations = new List<string>(locationList.Split(','));
            foreach (string newLocation in newLocations.Split(','))
            {
                if (newLocation == "")
                {
                    continue;
                }
                foreach (string location in locations)
                {
                    if (location == newLocation)
                    {
                        return false;
                    }
                }
                locations.Add(newLocation);
            }

            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            foreach (string location in locations)
            {
                builder.Append(location);
                builder.Append(",");
            }
            locationList = builder.ToString();

            return true;
        }

    }
}
