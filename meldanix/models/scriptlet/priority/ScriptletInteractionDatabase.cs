/*
 * A single shared instance keeps every ScriptletInteraction added, in insertion order, and returns
 * those that belong to one scriptlet. Entries are never removed, so the list grows for the life of
 * the process.
 */
using System.Collections.Generic;

namespace meldanix.models.scriptlet.priority
{
    class ScriptletInteractionDatabase
    {
        public static ScriptletInteractionDatabase Instance
        {
            get
            {
                return db_;
            }
        }
        
        private ScriptletInteractionDatabase()
        {
        }

        public void Add(ScriptletInteraction interaction)
        {
            interactions_.Add(interaction);
        }

        /// <summary>
        /// Scans the whole list and returns a new list in insertion order, compared with string ==,
        /// which is exact and case-sensitive. The result is empty when nothing matches, and callers
        /// may change it freely.
        /// </summary>
        public List<ScriptletInteraction> CalculateInteractions(string scriptletName)
        {
            List <ScriptletInteraction> thisScriptletInteractions = new List <ScriptletInteraction>();
            foreach(ScriptletInteraction interaction in interactions_)
            {
                if (interaction.ScriptletName == scriptletName)
                    thisScriptletInteractions.Add(interaction);
            }

            return thisScriptletInteractions;
        }

        private List<ScriptletInteraction> interactions_ = new List<ScriptletInteraction>();
        /// <summary>
        /// Created by the static initializer. Together with the private constructor, this makes it
        /// the only instance.
        /// </summary>
        private static ScriptletInteractionDatabase db_ = new ScriptletInteractionDatabase();

    }
}
