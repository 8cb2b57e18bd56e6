/*
 * Tracks one category's scriptlets, a running count, pending completion callbacks and the
 * categories this one must wait for. GetOnCompleteEvent hands the pending callbacks over only once
 * nothing is running. It splits scriptlets into those to show and those to hide, and returns a
 * delegate that notifies each callback. That delegate then gives hidden scriptlets the last
 * displayer any callback returned. The callbacks are taken when GetOnCompleteEvent runs, not when
 * the returned delegate is invoked.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using meldanix.helpers.externalinterfaces;
using meldanix.models.scriptlet.priority;
using meldanix.models.scriptlet.external;

namespace meldanix.models.scriptlet.loader.detail
{
    class CategoryData : IDisposable
    {
        Category category_;
        List<Scriptlet> scriptlets_;
        /// <summary>
        /// Callbacks waiting for completion; GetOnCompleteEvent replaces this list with an empty
        /// one.
        /// </summary>
        List<OnCompleteDelegate> OnCompleteDelegate = new List<OnCompleteDelegate>();
        int runCount_;

        List<CategoryData> categoriesRequired_ = new List<CategoryData>();

        internal CategoryData(Category cat, OnCompleteDelegate onComplete)
        {
            Category = cat;
            scriptlets_ = new List<Scriptlet>();
            runCount_ = 0;
            if (onComplete != null)
            {
                OnCompleteDelegate.Add(onComplete);
            }
        }

        internal Category Category
        {
            get { return category_; }
            set { category_ = value; }
        }

        internal List<Scriptlet> Scriptlets
        {
            get { return scriptlets_; }
            set { scriptlets_ = value; }
        }

        internal void AddScriptlet(Scriptlet script)
        {
            scriptlets_.Add(script);
        }

        internal bool Find(Scriptlet script)
        {
            foreach (Scriptlet s in scriptlets_)
            {
                if (script == s)
                {
                    return true;
                }
            }
            return false;
        }

        internal void AppendOnCompleteDelegate(OnCompleteDelegate onComplete)
        {
            OnCompleteDelegate.Add(onComplete);
        }

        internal void UnregisterOnCompleteDelegate(OnCompleteDelegate onComplete)
        {
            OnCompleteDelegate.Remove(onComplete);
        }

        internal int RunCount
        {
            get { return runCount_; }
            set
            {
                // Negative values clamp to zero, e.g. 0 - 1 becomes 0.
                runCount_ = value;
                if (runCount_ < 0)
                {
                    runCount_ = 0;
                }
            }
        }

        internal void AddRequiredCategory(CategoryData mustFinishToFinish)
        {
            categoriesRequired_.Add(mustFinishToFinish);
            // When the other category completes, this callback removes it from the wait list. It
            // returns null, so it never supplies a displayer.
            mustFinishToFinish.OnCompleteDelegate.Add(delegate(List<ViewableScriptlet> allScripts)
            {
                categoriesRequired_.Remove(mustFinishToFinish);
                return null;
            });
        }

        // Is this category complete?
        internal bool IsComplete
        {
            get
            {
                if (runCount_ > 0)
                {
                    return false;
                }
                if (categoriesRequired_.Count > 0)
                {
                    return false;
                }

                // Complete also requires that GetOnCompleteEvent has already taken every pending
                // callback.
                return (OnCompleteDelegate.Count == 0);
            }
        }

        // Is this category running?
        internal bool IsRunning
        {
            get
            {
                return (runCount_ > 0);
            }
        }

        internal ExecuteOperationDelegate GetOnCompleteEvent()
        {
            // While running, or with no callbacks, a no-op is returned and the pending list stays
            // intact.
            if (OnCompleteDelegate.Count > 0 && runCount_ == 0)
            {
                // Callbacks appended after this swap wait for the next completion event.
                List<OnCompleteDelegate> values = OnCompleteDelegate;
                OnCompleteDelegate = new List<OnCompleteDelegate>();

                List<ViewableScriptlet> validScriptlets = new List<ViewableScriptlet>();
                List<Scriptlet> invisibleScriptlets = new List<Scriptlet>();

                lock (this)
                {
                    foreach (Scriptlet current in scriptlets_)
                    {
                        if (current.IsTriggered && TelrivoSettingsStorage.Get.ShouldBeDisplayed(current))
                        {
                            validScriptlets.Add(ViewableScriptlet.CompleteScriptletConversion(current));
                        }
                        else
                        {
                            invisibleScriptlets.Add(current);
                        }
                    }
                }

                // Scriptlets that DefaultFilter drops are hidden as well.
                List<ViewableScriptlet> validList = ViewableFilter.DefaultFilter(validScriptlets);
                foreach (ViewableScriptlet current in validScriptlets)
                {
                    if (!validList.Contains(current))
                    {
                        invisibleScriptlets.Add(current.Scriptlet);
                    }
                }

                return delegate
                {
                    ScriptletDisplayer displayer = null;
                    foreach (OnCompleteDelegate onComplete in values)
                    {
                        // A later non-null displayer replaces an earlier one, e.g. returns A,
                        // null, B leave B.
                        ScriptletDisplayer lastDisplayer = onComplete(validList);
                        if (lastDisplayer != null)
                        {
                            displayer = lastDisplayer;
                        }
                    }
                    // If no callback returns a displayer, hidden scriptlets keep their current
                    // View.
                    if (displayer != null)
                    {
                        foreach (Scriptlet current in invisibleScriptlets)
                        {
                            current.ScriptletController.View = displayer;
                        }
                    }
                };
            }
            return delegate { };
        }

        /// <summary>
        /// The triggered scriptlets that may be shown, after the priority filter.
        /// </summary>
        internal static List<ViewableScriptlet> Viewable(List<Scriptlet> scriptlets)
        {
            // Uses the same visibility test as GetOnCompleteEvent but collects no hidden list.
            List<ViewableScriptlet> valid = new List<ViewableScriptlet>();
            foreach (Scriptlet current in scriptlets)
            {
                if (current.IsTriggered && TelrivoSettingsStorage.Get.ShouldBeDisplayed(current))
                {
                    valid.Add(ViewableScriptlet.CompleteScriptletConversion(current));
                }
            }
            return ViewableFilter.DefaultFilter(valid);
        }

        public void Dispose()
        {
            // Disposes each scriptlet but leaves the list populated.
            foreach (Scriptlet s in scriptlets_)
            {
                s.Dispose();
            }
        }
    }
}
