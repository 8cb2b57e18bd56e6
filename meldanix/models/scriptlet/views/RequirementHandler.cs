using System;
using System.Collections.Generic;

namespace meldanix.models.scriptlet.views
{
    /// <summary>
    /// Use this to set up requirements and (generic onComplete callbacks)
    /// A simple example is to use the object as a placeholder for
    /// several asynchronous onLoaded scenarios -- 
    /// DOMContentLoaded && jqueryReadyEventFired == true
    /// </summary>
    public class RequirementHandler
    {
        /// <summary>
        /// Delegate for when the requirements are complete
        /// </summary>
        public delegate void OnCompleteDelegate();
        OnCompleteDelegate onComplete_;

        List<string> requirements_ = new List<string>();

        /// <summary>
        /// Initializes a new RequirementHandler
        /// </summary>
        /// <param name="onComplete"></param>
        public RequirementHandler(OnCompleteDelegate onComplete)
        {
            onComplete_ = onComplete;
        }

        /// <summary>
        /// Add a new requirement
        /// </summary>
        /// <param name="requirement"></param>
        public void Add(string requirement)
        {
            lock (requirements_)
            {
                requirements_.Add(requirement);
            }
        }

        /// <summary>
        /// Called when a requirement is complete, execute callback if all
        /// requirements are complete.
        /// </summary>
        /// <param name="requirement">the requirement that is being completed</param>
        public void Complete(string requirement)
        {
            bool isComplete = false;
            lock (requirements_)
            {
                foreach (string item in requirements_)
                {
                    // Items are matched by hash code, not by string equality, and only the first
                    // match is removed, so a requirement added twice must be completed twice.
                    if (item.GetHashCode() == requirement.GetHashCode())
                    {
                        requirements_.Remove(item);
                        break;
                    }
                }

                // The callback runs outside the lock on every call that finds the list empty,
                // including a Complete with no requirements added.
                isComplete = requirements_.Count == 0;
            }
            if (isComplete)
            {
                onComplete_();
            }
        }
    }
}
