/*
 * Orders scriptlets by falling priority, with NaN priorities placed after all real values. Two
 * IComparer structs pass plain and viewable scriptlets to one shared comparison.
 */
using System.Collections.Generic;
using meldanix.models.scriptlet;

namespace meldanix.models.scriptlet.priority
{
    struct PriorityComparerBase
    {
        /// <summary>
        /// Returns -1 when lhs has the higher priority, so sorting puts the highest first; for
        /// example, 2.0 against 0.5 gives -1, NaN against 0.5 gives 1, and two NaNs give 0.
        /// </summary>
        public static int Compare(Scriptlet lhs, Scriptlet rhs)
        {
            double lhsPriority = lhs.Priority;
            double rhsPriority = rhs.Priority;
            if (!double.IsNaN(lhsPriority) && !double.IsNaN(rhsPriority))
            {
                if (lhsPriority < rhsPriority) { return 1; }
                if (lhsPriority == rhsPriority) { return 0; }
                return -1;
            }
            if (!double.IsNaN(rhsPriority)) { return 1; }
            if (!double.IsNaN(lhsPriority)) { return -1; }
            return 0;
        }
    }

    struct PriorityComparerScriptlet : IComparer<Scriptlet>
    {
        public int Compare(Scriptlet lhs, Scriptlet rhs)
        {
            return PriorityComparerBase.Compare(lhs, rhs);
        }
 
    }


    struct PriorityComparerViewableScriptlet : IComparer<ViewableScriptlet>
    {
        public int Compare(ViewableScriptlet lhs, ViewableScriptlet rhs)
        {
            return PriorityComparerBase.Compare(lhs.Scriptlet, rhs.Scriptlet);
        }
 
    }
}
