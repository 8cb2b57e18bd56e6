/*
 * Keeps, for each named region, a stack of frames that records which scriptlets were entered and
 * the key/value pairs each one set. The whole set is persisted as XML through Storage under
 * StateValueKey. The outer class creates one Collection lazily, and its constructor loads the
 * saved XML. After that, Push, Pop and Set change the in-memory stacks and save at once, so
 * storage holds the latest snapshot. Reads look either at the top frame only or down the stack
 * from top to bottom. Each public method locks the region dictionary, and Save locks it again,
 * which Monitor allows for the thread that already holds the lock.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;

namespace meldanix.models.scriptlet.controller
{
    /// <summary>
    /// Holds the single lazily created Collection; Collection.Instance returns this same object.
    /// </summary>
    class state
    {
        private static meldanix.helpers.externalinterfaces.MeldanixLog LOG = meldanix.helpers.externalinterfaces.MeldanixLog.GetLogger(typeof(state));

        private static Collection instance_ = null;

        public static Collection Instance
        {
            get
            {
                if (instance_ == null)
                {
                    instance_ = new Collection();
                }
                return instance_;
            }
        }

        /// <summary>
        /// Both the dictionary and the frame and stack types it holds are nested here, so only this
        /// class builds or reads them.
        /// </summary>
        internal class Collection
        {
            /// <summary>
            /// Maps each region name to its frame stack; it is also the lock object for every
            /// public method and for Save.
            /// </summary>
            private Dictionary<string, State> stateSet_;

            public Collection()
            {
                Load();
            }

            /// <summary>
            /// The one collection, as state.Instance gives it.
            /// </summary>
            public static Collection Instance
            {
                get { return state.Instance; }
            }

            /// <summary>
            /// Adds an empty stack for a new region. Null names and names already present are
            /// ignored, so an existing history is kept.
            /// </summary>
            public void AddRegion(string regionName)
            {
                lock (stateSet_)
                {
                    if (regionName != null)
                    {
                        if (!stateSet_.ContainsKey(regionName))
                        {
                            stateSet_.Add(regionName, new State());
                        }
                    }
                }
            }

            /// <summary>
            /// Drops the region from memory only; nothing is saved here, so storage keeps the old
            /// stack until the next Push, Pop, Set or Save.
            /// </summary>
            public void ClearRegion(string regionName)
            {
                lock (stateSet_)
                {
                    if (regionName != null)
                    {
                        if (stateSet_.ContainsKey(regionName))
                        {
                            stateSet_.Remove(regionName);
                        }
                    }
                }
            }

            /// <summary>
            /// The region must exist and have at least one frame; a null name returns "".
            /// </summary>
            public string TopName(string regionName)
            {
                lock (stateSet_)
                {
                    if (regionName != null)
                    {
                        return stateSet_[regionName].TopName;
                    }
                }
                return "";
            }

            /// <summary>
            /// Creates the region on its first push, so a region can start with Push alone, without
            /// AddRegion.
            /// </summary>
            public void Push(string regionName, string newScriptlet, string args)
            {
                lock (stateSet_)
                {
                    if (regionName != null)
                    {
                        if (!stateSet_.ContainsKey(regionName))
                        {
                            stateSet_.Add(regionName, new State());
                        }
                        State state = stateSet_[regionName];
                        state.Push(newScriptlet, args);
                        Save();
                    }
                }
            }

            /// <summary>
            /// The region must already exist. If its stack is empty it stays empty, but the
            /// collection is still saved.
            /// </summary>
            public void Pop(string regionName)
            {
                lock (stateSet_)
                {
                    if (regionName != null)
                    {
                        stateSet_[regionName].Pop();
                        Save();
                    }
                }
            }

            /// <summary>
            /// Looks through every frame of the region via State.Get; an unknown region gives "".
            /// </summary>
            public string Get(string regionName, string key)
            {
                lock (stateSet_)
                {
                    if (stateSet_.ContainsKey(regionName))
                    {
                        return stateSet_[regionName].Get(key);
                    }
                }
                return "";
            }

            /// <summary>
            /// Writes into the top frame only and then saves. An unknown region is ignored rather
            /// than created, and a known region must have a frame.
            /// </summary>
            public void Set(string regionName, string key, string value)
            {
                lock (stateSet_)
                {
                    if (stateSet_.ContainsKey(regionName))
                    {
                        stateSet_[regionName].Add(key, value);
                        Save();
                    }
                }
            }

            public string GetFromTop(string regionName, string key)
            {
                lock (stateSet_)
                {
                    if (stateSet_.ContainsKey(regionName))
                    {
                        return stateSet_[regionName].GetFromTop(key);
                    }
                }
                return "";
            }

            /// <summary>
            /// An unknown region gives "" instead of a history expression.
            /// </summary>
            public string HistoryAsJavaScript(string regionName)
            {
                lock (stateSet_)
                {
                    if (stateSet_.ContainsKey(regionName))
                    {
                        return stateSet_[regionName].HistoryAsJavaScript;
                    }
                }
                return "";
            }

            
            public bool HasHistory(string regionName)
            {
                lock (stateSet_)
                {
                    if (stateSet_.ContainsKey(regionName))
                    {
                        State state = stateSet_[regionName];
                        // 2 is the minimum.  0 is the AnyState state.  1 is the initial state for any region.  
                        if (state.Count > 2)
                        {
                            return true;
                        }
                        // if it has been reset, there may be only one state, which
                        // may have a bottom value
                        else if (state.Count <= 1)
                        {
                            return false;
                        }                        
                        // is a child scriptlet with remembered history if
                        // bottom name is non-empty
                        else // state.Count == 2
                        {             
                            return ! String.IsNullOrEmpty(state.GetBottomName());
                        }
                    }
                }
                return false;
            }
            
            /// <summary>
            /// Rebuilds the dictionary from the stored XML; an empty stored value means nothing has
            /// been saved yet, so it starts with an empty dictionary.
            /// </summary>
            private void Load()
            {
                try
                {
                    string value = Storage.GetValue(Storage.StateValueKey);
                    if (value.Length > 0)
                    {
                        stateSet_ = ConvertFromString(value);
                    }
                    else
                    {
                        stateSet_ = new Dictionary<string, State>();
                    }
                }
                catch (NullReferenceException e)
                {
                    // A NullReferenceException, such as one raised by a missing name, key or value
                    // attribute, discards the saved data, and the empty dictionary is then saved
                    // over it.
                    LOG.Info("Swallowed exception: " + e);
                    stateSet_ = new Dictionary<string, State>();
                    Save();
                }
            }

            public void Save()
            {
                lock (stateSet_)
                {
                    string warp = ConvertToString(stateSet_);
                    Storage.WriteValue(Storage.StateValueKey, warp);
                }
            }

            /// <summary>
            /// Produces &lt;collection&gt;&lt;state name=region&gt;&lt;frame
            /// name=scriptlet&gt;&lt;attribute key
            /// value/&gt;…&lt;/frame&gt;&lt;/state&gt;&lt;/collection&gt;. Frames are written
            /// bottom first, so reading them back in order keeps the top last; frame args are not
            /// written.
            /// </summary>
            private static string ConvertToString(Dictionary<string, State> input)
            {
                XmlDocument doc = new XmlDocument();

                XmlElement top = doc.CreateElement("collection");
            
                foreach (KeyValuePair<string, State> entry in input)
                {
                    XmlElement state = doc.CreateElement("state");
                    XmlAttribute stateName = doc.CreateAttribute("name");
                    stateName.Value = entry.Key;
                    state.Attributes.Append(stateName);

                    foreach (Frame frame in entry.Value.Stack)
                    {
                        
                        XmlElement frameXml = doc.CreateElement("frame");

                        XmlAttribute scriptletName = doc.CreateAttribute("name");
                        scriptletName.Value = frame.Name;
                        frameXml.Attributes.Append(scriptletName);

                        foreach (KeyValuePair<string, string> kvp in frame.Values)
                        {
                            XmlElement attributeEl = doc.CreateElement("attribute");
                            
                            XmlAttribute key = doc.CreateAttribute("key");
                            key.Value = kvp.Key;
                            attributeEl.Attributes.Append(key);
                            
                            XmlAttribute value = doc.CreateAttribute("value");
                            value.Value = kvp.Value;
                            attributeEl.Attributes.Append(value);
                           
                            frameXml.AppendChild(attributeEl);
                        }
                        state.AppendChild(frameXml);
                    }
                    top.AppendChild(state);
                }
                doc.AppendChild(top);
                return doc.OuterXml;
            }

            /// <summary>
            /// ChildNodes[0] is the collection element because ConvertToString writes no XML
            /// declaration before it.
            /// </summary>
            private static Dictionary<string, State> ConvertFromString(string input)
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(input);

                Dictionary<string, State> stateSet = new Dictionary<string, State>();

                // this is the collection node - the topmost node should otherwise be a state node
                foreach (XmlNode state in doc.ChildNodes[0].ChildNodes)
                {
                    List<Frame> states = new List<Frame>();
                    
                    string stateName = state.Attributes["name"].Value;

                    foreach(XmlNode frameXml in state.ChildNodes)
                    {
                        string scriptletName = frameXml.Attributes["name"].Value;
                    
                        // Args are not in the XML, so every restored frame gets an empty args
                        // string.
                        Frame frame = new Frame(scriptletName, "");

                        foreach (XmlNode xmlValues in frameXml.ChildNodes)
                        {
                            string key = xmlValues.Attributes["key"].Value;
                            string value = xmlValues.Attributes["value"].Value;

                            frame.Add(key, value);
                        }

                        states.Add(frame);
                    }

                    stateSet.Add(stateName, new State(states));
                }

                return stateSet;
            }

            /// <summary>
            /// One stack entry, holding the scriptlet name, the args it was pushed with, and the
            /// values set while it was on top.
            /// </summary>
            private class Frame
            {
                private string scriptletName_;
                private string args_;
                private Dictionary<string, string> values_ = new Dictionary<string, string>();

                public Frame(string scriptletName, string args)
                {
                    scriptletName_ = scriptletName;
                    args_ = args;
                }

                /// <summary>
                /// Overwrites an existing key instead of throwing on duplicates.
                /// </summary>
                public void Add(string key, string value)
                {
                    values_[key] = value;
                }

                public void Remove(string key)
                {
                    if (values_.ContainsKey(key))
                    {
                        values_.Remove(key);
                    }
                }

                public bool HasKey(string key)
                {
                    return values_.ContainsKey(key);
                }

                public string Get(string key)
                {
                    if (values_.ContainsKey(key))
                    {
                        return values_[key];
                    }
                    return "";
                }

                public string Name
                {
                    get
                    {
                        return scriptletName_;
                    }
                }

                public string Args
                {
                    get
                    {
                        return args_;
                    }
                }

                public Dictionary<string, string> Values
                {
                    get
                    {
                        return values_;
                    }
                }
            }

            /// <summary>
            /// A region's history; the last list item is the top of the stack.
            /// </summary>
            private class State
            {
                private List<Frame> stack_ = new List<Frame>();
                
                public State()
                {
                }

                /// <summary>
                /// Stores the given list itself rather than a copy.
                /// </summary>
                public State(List<Frame> stack)
                {
                    stack_ = stack;
                }

                /// <summary>
                /// The new frame starts with no values and becomes the top.
                /// </summary>
                public void Push(string newScriptletName, string args)
                {
                    Frame f = new Frame(newScriptletName, args);
                    stack_.Add(f);
                }

                /// <summary>
                /// Removes the top frame; on an empty stack it does nothing.
                /// </summary>
                public void Pop()
                {
                    if (stack_.Count > 0)
                    {
                        stack_.RemoveAt(Count - 1);
                    }
                }

                public int Count
                {
                    get
                    {
                        return stack_.Count;
                    }
                }

                public string TopName
                {
                    get
                    {   
                        return Top().Name;
                    }
                }
                
                /// <summary>
                /// Requires at least one frame; index 0 is the first scriptlet pushed.
                /// </summary>
                public string GetBottomName()
                {
                    return stack_[0].Name;
                }

                public void Add(string key, string value)
                {
                    Top().Add(key, value);
                }

                /// <summary>
                /// Searches from top to bottom and returns the first frame that holds the key, so
                /// an earlier scriptlet's value shows through until a later one sets the same key.
                /// For frames [A{x=1}, B{}], Get("x") gives "1", while GetFromTop("x") gives "".
                /// </summary>
                public string Get(string key)
                {
                    for (int i = stack_.Count - 1; i >= 0; i--)
                    {
                        if (stack_[i].HasKey(key))
                        {
                            return stack_[i].Get(key);
                        }
                    }
                    return "";
                }

                /// <summary>
                /// Looks at the top frame only; the stack must not be empty.
                /// </summary>
                public string GetFromTop(string key)
                {
                    return Top(). Get(key);
                }

                private Frame Top(string scriptletName)
                {
                    return stack_[TopIndex(scriptletName)];
                }
                
                private Frame Top()
                {
                    return stack_[stack_.Count - 1];
                }
                
                /// <summary>
                /// Returns the index of the highest frame with that scriptlet name; when none
                /// matches it returns the top index, so Top(name) then behaves like Top().
                /// </summary>
                private int TopIndex(string scriptletName)
                {
                    for(int i = stack_.Count - 1; i >= 0; i--)
                    {
                        if (stack_[i].Name == scriptletName)
                        {
                            return i;
                        }
                    }
                    return stack_.Count - 1;
                }

                /// <summary>
                /// Builds a JavaScript expression for an object whose back holds every name but the
                /// top, from the bottom up, and whose current holds the top name. For [A, B, C] it
                /// yields back ['A','B'] and current 'C'; the stack must not be empty.
                /// </summary>
                public string HistoryAsJavaScript
                {
                    get
                    {
                        StringBuilder s = new StringBuilder();
                        s.Append("(function(){ var o = new Object(); o.back=[ ");
                        // The loop stops one short of the end, so the top name appears only in
                        // current; commas go between entries and never before the first.
                        for (int i = 0; i < stack_.Count - 1; i++)
                        {
                            if (i > 0)
                            {
                                s.Append(",");
                            }
                            s.Append("'" + stack_[i].Name + "'");
                        }
                        s.Append(" ]; o.current='");
                        s.Append(stack_[stack_.Count - 1].Name);
                        s.Append("'; return o; })()");
                        return s.ToString();
                    }
                }

                /// <summary>
                /// Returns the live list, which ConvertToString walks to serialize the frames.
                /// </summary>
                public List<Frame> Stack
                {
                    get
                    {
                        return stack_;
                    }
                }
            }
        }
    }
}
