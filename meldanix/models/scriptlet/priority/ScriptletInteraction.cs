/*
 * Records one interaction with a named scriptlet: the name, an InteractionType and the local time
 * at construction. All three fields are exposed read-only and are set only in the constructor.
 */
using System;


namespace meldanix.models.scriptlet.priority
{
    class ScriptletInteraction
    {
        private DateTime timestamp_;
        private string scriptletName_;
        private InteractionType type_;

        public ScriptletInteraction(string name, InteractionType type)
        {
            // DateTime.Now is local time, so stamps can jump across daylight-saving changes when
            // they are compared or sorted.
            timestamp_ = DateTime.Now;
            scriptletName_ = name;
            type_ = type;
        }

        public DateTime Timestamp
        {
            get
            {
                return timestamp_;
            }
        }

        public string ScriptletName
        {
            get
            {
                return scriptletName_;
            }
        }

        public InteractionType InteractionType
        {
            get
            {
                return type_;
            }
        }

    }
}
