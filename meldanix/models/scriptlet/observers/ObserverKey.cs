/*
 * Gives observers a total order so managers can keep them in sorted collections. Keys compare
 * first by observer kind in enum declaration order, then by how many strings they hold, and then
 * string by string. The observer passed to a constructor only selects the kind and is not stored.
 * ToString renders the kind followed by the strings, joined by '|'.
 */
using System.Collections.Generic;
using System.Text;

namespace meldanix.models.scriptlet.observers
{
    /// <summary>
    ///  This class defines a key for ordering the observers stored by various managers
    /// in a collection.
    /// </summary>
    public class ObserverKey : System.IComparable<ObserverKey>
    {
        /// <summary>
        /// Sorting depends on declaration order: PropertyObserver &lt; MissingPropertyObserver &lt;
        /// DeviceObserver. Reordering the members changes how keys sort.
        /// </summary>
        private enum Type
        {
            PropertyObserver, MissingPropertyObserver, DeviceObserver
        }

        private readonly ObserverKey.Type type_;
        /// <summary>
        /// Property keys hold the device guid and then the property key. The other two kinds hold
        /// only the device guid.
        /// </summary>
        private List<string> keys_ = new List<string>();


        public ObserverKey(PropertyObserver po, string deviceGuid, string propertyKey)
        {
            type_ = ObserverKey.Type.PropertyObserver;
            keys_.Add(deviceGuid);
            keys_.Add(propertyKey);
        }

        public ObserverKey(MissingPropertyObserver mpo, string deviceGuid)
        {
            type_ = ObserverKey.Type.MissingPropertyObserver;
            keys_.Add(deviceGuid);
        }

        internal ObserverKey(DeviceObserver o, string deviceGuid)
        {
            type_ = ObserverKey.Type.DeviceObserver;
            keys_.Add(deviceGuid);
        }

        public int CompareTo(ObserverKey other)
        {
            if (type_ == other.type_) // if the types are the same, then compare the values of the keys
            {
                if (keys_.Count == other.keys_.Count)
                {
                    for (int i = 0; i < keys_.Count; i++)
                    {
                        // This uses string.CompareTo, which is culture-sensitive. For example,
                        // ("g1","a") against ("g1","b") gives 0 at index 0, then a negative value
                        // at index 1, which is returned.
                        int result = keys_[i].CompareTo(other.keys_[i]);
                        if (result != 0)
                            return result;
                    }
                    return 0; // they are equal
                }
                else return keys_.Count < other.keys_.Count ? -1 : 1;
            }
            else return type_ < other.type_ ? -1 : 1;
        }

        public override string ToString()
        {
            // For example, a property key renders as "PropertyObserver|<guid>|<propertyKey>".
            StringBuilder builder = new StringBuilder(type_.ToString());
            foreach (string s in keys_)
                builder.Append("|" + s);

            return builder.ToString();
        }
    }
}
