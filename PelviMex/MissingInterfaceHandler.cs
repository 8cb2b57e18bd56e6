/*
 * Static helpers return an object's process-unique id, its context name or any requested
 * interface. Each uses the object itself when it implements the interface, and otherwise the
 * identity adapter from TypeIsIdentityAdapterFactory. StringToIProcessUniqueIdentification holds
 * an id string and compares by it, and StringsToIContextUniqueIdentification adds a name that
 * defaults to one derived from the id.
 */
using System;
namespace PelviMex
{
    using AddOn.Adapter;
    public class MissingInterfaceHandler
    {

        /// <summary>
        /// For a Type the result is its full name, such as "System.String".
        /// </summary>
        public static String GetProcessUniqueId(Type type)
        {
            return TypeIsIdentityAdapterFactory.GetAdapter(type).ProvideType<IProcessUniqueIdentification>().Id;
        }

        public static String GetProcessUniqueId(object obj)
        {
            if (obj is IProcessUniqueIdentification)
                return (obj as IProcessUniqueIdentification).Id;
            // An object that is neither ITypeProvider, ITypeIsIdentity nor Type throws
            // NotImplementedException. A provider that returns null for the interface ends in
            // NullReferenceException on Id.
            return TypeIsIdentityAdapterFactory.GetAdapter(obj).ProvideType<IProcessUniqueIdentification>().Id;
        }
        public static String GetProcessUniqueId(ITypeIsIdentity obj)
        {
            if (obj is IProcessUniqueIdentification)
                return (obj as IProcessUniqueIdentification).Id;
            return TypeIsIdentityAdapterFactory.GetAdapter(obj).ProvideType<IProcessUniqueIdentification>().Id;
        }

        public static String GetContextUniqueName(object obj)
        {
            if (obj is IContextUniqueIdentification)
                return (obj as IContextUniqueIdentification).Name;
            return TypeIsIdentityAdapterFactory.GetAdapter(obj).ProvideType<IContextUniqueIdentification>().Name;
        }
        public static String GetContextUniqueName(ITypeIsIdentity obj)
        {
            if (obj is IContextUniqueIdentification)
                return (obj as IContextUniqueIdentification).Name;
            return TypeIsIdentityAdapterFactory.GetAdapter(obj).ProvideType<IContextUniqueIdentification>().Name;
        }
       


        public static I Get<I>(object obj) where I : class
        {
            if (obj is I)
                return obj as I;
            return TypeIsIdentityAdapterFactory.GetAdapter(obj).ProvideType<I>();
        }
        public static I Get<I>(ITypeIsIdentity obj) where I : class
        {
            if (obj is I)
                return obj as I;
            return TypeIsIdentityAdapterFactory.GetAdapter(obj).ProvideType<I>();
        }
    }

    public class StringToIProcessUniqueIdentification : IProcessUniqueIdentification
    {
        protected String id;
        public StringToIProcessUniqueIdentification(String id)
        {
            this.id = id;
        }
        public String Id
        {
            get { return id; }
        }

        /// <summary>
        /// Returns true for the same reference (both null included), false when exactly one side is
        /// null, and null when the ids must be compared. The casts to Object keep == from calling
        /// these overloads again.
        /// </summary>
        static bool? NullAndInstanceEquality(object a, object b)
        {
            if(Object.ReferenceEquals(a, b))
                return true;
            if ((Object)a == null || (Object)b == null)
                return false;
            return null;
        }

        static public bool operator ==(StringToIProcessUniqueIdentification a, StringToIProcessUniqueIdentification b)
        {
            // Ids are compared only when both sides are non-null and distinct.
            return (NullAndInstanceEquality(a, b) ?? a.id == b.id);
        }
        static public bool operator !=(StringToIProcessUniqueIdentification a, StringToIProcessUniqueIdentification b)
        {
            return !(a == b);
        }
        static public bool operator ==(StringToIProcessUniqueIdentification a, IProcessUniqueIdentification b)
        {
            return (NullAndInstanceEquality(a, b) ?? a.id == b.Id);
        }
        static public bool operator !=(StringToIProcessUniqueIdentification a, IProcessUniqueIdentification b)
        {
            return !(a == b);
        }
        static public bool operator ==(IProcessUniqueIdentification a, StringToIProcessUniqueIdentification b)
        {
            return (NullAndInstanceEquality(a, b) ?? a.Id == b.id);
        }
        static public bool operator !=(IProcessUniqueIdentification a, StringToIProcessUniqueIdentification b)
        {
            return !(a == b);
        }
        /// <summary>
        /// Any IProcessUniqueIdentification with the same Id counts as equal, whatever its class; a
        /// null argument gives false.
        /// </summary>
        public override bool Equals(Object obj)
        {
            return obj is IProcessUniqueIdentification && (obj as IProcessUniqueIdentification).Id == id;
        }

        /// <summary>
        /// A null argument throws NullReferenceException.
        /// </summary>
        public bool Equals(StringToIProcessUniqueIdentification puid)
        {
            return puid.id == id;
        }
        public bool Equals(IProcessUniqueIdentification puid)
        {
            return puid.Id == id;
        }

        /// <summary>
        /// Matches Equals, which compares only ids, so equal ids hash alike as dictionary keys.
        /// </summary>
        public override int GetHashCode()
        {
            return id.GetHashCode();
        }
    }
    public class StringsToIContextUniqueIdentification : StringToIProcessUniqueIdentification, IContextUniqueIdentification
    {
        protected String name;
        /// <summary>
        /// Dots become underscores and an underscore is prefixed, so "A.B.C" gives "_A_B_C".
        /// </summary>
        internal static String NameFromId(String id)
        {
            String res = (id.Replace(".", "_"));
            res = "_" + res;
            return res;
        }
        public StringsToIContextUniqueIdentification(String id, String name)
            : base(id)
        {
            // Only null falls back to the derived name; an empty name is kept as given.
            if (name == null)
                name = NameFromId(id);
            this.name = name;
        }
        String IContextUniqueIdentification.Name
        {
            get { return name; }
        }
    }
}
