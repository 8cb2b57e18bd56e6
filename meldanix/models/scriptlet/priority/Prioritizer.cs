using System;
using System.Collections.Generic;
using System.Globalization;
using meldanix.models.scriptlet;

namespace meldanix.models.scriptlet.priority
{
    /// <summary>
    /// Determines the priority of a Scriptlet item based for
    /// the interactions with the item by the user. 
    /// </summary>
    /// <remarks>
    /// This is returned by the static property Instance.
    /// </remarks>
    class Prioritizer
    {
        /// <summary>
        /// The single shared instance used through Instance.
        /// </summary>
        private static Prioritizer instance_ = new Prioritizer();
        /// <summary>
        /// Despite its name, this is a nesting counter: zero allows modifications, and each Disable
        /// call adds one.
        /// </summary>
        private int isModificationAllowed_;

        /// <summary>
        /// Returns the Instance of the Prioritizer
        /// </summary>
        public static Prioritizer Instance
        {
            get { return instance_; }
        }

        /// <summary>
        /// Records a view only while no Disable call is outstanding.
        /// </summary>
        private void ScriptletViewed(string name)
        {
            if (IsModificationAllowed)
            {
                ScriptletInteraction interaction = new ScriptletInteraction(name, InteractionType.Viewed);
                ScriptletInteractionDatabase.Instance.Add(interaction);
            }
        }

        /// <summary>
        /// Notifies the Prioritizer that the Scriptlet has been viewed
        /// </summary>
        /// <param name="script">The scriptlet that has been viewed.</param>
        /// <remarks>
        /// This will be recorded so that it can calculate a priority modifier
        /// later.
        /// </remarks>
        public void ScriptletViewed(Scriptlet script)
        {
            // Views of scriptlets without a category, or whose category does not decay, are not
            // recorded.
            Category cat = script.Category;
            if (cat != null && cat.DoesPriorityDecay)
            {
                ScriptletViewed(script.Name);
            }
        }

        /// <summary>
        /// Notifies the Prioritizer that the Scriptlet has been viewed.
        /// </summary>
        /// <param name="script">The scriptlet that has been viewed.</param>
        /// <remarks>
        /// This will be recorded so that it can calculate a priority modifier
        /// later.
        /// </remarks>
        public void ScriptletViewed(ViewableScriptlet script)
        {
            ScriptletViewed(script.Scriptlet);
        }

        /// <summary>
        /// Returns true if the modifications are allowed to be made to the database
        /// </summary>
        private bool IsModificationAllowed
        {
            get { return isModificationAllowed_ == 0; }
        }

        /// <summary>
        /// Disables modifications to the priority database.  This can be called
        /// multiple times so long as the enable function is called the same number
        /// of times before it is re-enabled.
        /// </summary>
        public void DisablePriorityModifications()
        {
            lock (this)
            {
                ++isModificationAllowed_;
            }
        }

        /// <summary>
        /// Enables modifications to the database.  This must be called once
        /// for every time it is disabled.
        /// </summary>
        public void EnablePriorityModifications()
        {
            lock (this)
            {
                // Extra Enable calls push the counter below zero. Modifications then stay disabled
                // until the same number of Disable calls brings it back to zero.
                --isModificationAllowed_;
            }
        }

        /// <summary>
        /// The priority multiplier for one scriptlet
        /// </summary>
        /// <returns>The priority modifier multiplier that should be applied
        /// to the base-priority of a scriptlet.</returns>
        /// <remarks>
        /// <para>This multiplier is calculated based on the history of the scriptlet.
        /// </para>
        /// <para>Each recorded view multiplies the result by one minus a weight
        /// of 1 / priority-view-count (default 5).
        /// </para>
        /// <para>The second value, priority-half-life (default 1), is the number
        /// of days after which the weight of a view is halved.</para>
        /// </remarks>
        public double Modifier(Scriptlet script)
        {
            // With the defaults (view count 5, half-life 1 day), a view made just now multiplies
            // the result by 0.8, and a view from one day ago by 1 - 0.2 * 0.5 = 0.9. Together
            // those two views give 0.72, and no views give 1.0.
            double viewCount = ConvertAttribute(script, "priority-view-count", 5);
            double viewWeight = 1.0 / viewCount;
            double halfLife = ConvertAttribute(script, "priority-half-life", 1);
            List<ScriptletInteraction> interactions = ScriptletInteractionDatabase.Instance.CalculateInteractions(script.Name);
            double result = 1.0;
            foreach (ScriptletInteraction interaction in interactions)
            {
                if (interaction.InteractionType == InteractionType.Viewed)
                {
                    TimeSpan span = DateTime.Now - interaction.Timestamp;
                    // Dividing by 86400 keeps fractional days, so 12 hours gives 0.5.
                    double daysAgo = span.TotalSeconds / (double)(24 * 60 * 60);
                    result *= 1 - viewWeight * Math.Pow(2, -daysAgo / halfLife);
                }
            }
            return result;
        }

        /// <summary>
        /// The priority multiplier for one Scriptlet
        /// </summary>
        /// <returns>The priority modifier multiplier that should be applied
        /// to the base-priority of a scriptlet.</returns>
        /// <remarks>
        /// <para>This multiplier is calculated based on the history of the scriptlet.
        /// </para>
        /// <para>Each recorded view multiplies the result by one minus a weight
        /// of 1 / priority-view-count (default 5).
        /// </para>
        /// <para>The second value, priority-half-life (default 1), is the number
        /// of days after which the weight of a view is halved.</para>
        /// </remarks>
        public double Modifier(ViewableScriptlet script)
        {
            return Modifier(script.Scriptlet);
        }

        /// <summary>
        /// Parsed with en-US formatting, so "0.5" reads the same under any system culture. A
        /// missing or unparsable attribute gives the default.
        /// </summary>
        private double ConvertAttribute(Scriptlet script, string name, double defaultValue)
        {
            string text = script.ScriptletController.getAttribute(name);
            CultureInfo culture = CultureInfo.CreateSpecificCulture("en-US");
            double result;
            if (double.TryParse(text, NumberStyles.Any, culture.NumberFormat, out result))
            {
                return result;
            }
            else
            {
                return defaultValue;
            }
        }
    }
}
