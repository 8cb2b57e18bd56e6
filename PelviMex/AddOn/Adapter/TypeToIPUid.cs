/*
 * Gives an object or a Type identity interfaces built from a type's full name.
 * TypeIsIdentityAdapterFactory keeps one TypeIsIdentityAutomaticAdapter per object. When asked for
 * an interface, the adapter returns the object itself if it already implements it. Otherwise it
 * checks its per-instance cache, and failing that it invokes a constructor from a static registry
 * on the wrapped object. Static constructors fill that registry through AddAdapter before the
 * first instance of a subclass exists.
 */
using System;
using System.Collections.Generic;

namespace PelviMex.AddOn.Adapter
{
    using System.Reflection;
    internal class TypeToIProcessUniqueIdentification : StringToIProcessUniqueIdentification
    {
        public TypeToIProcessUniqueIdentification(Type type)
            : base(type.FullName)
        { }
    }

    internal class TypeIsIdentityToIProcessUniqueIdentification : TypeToIProcessUniqueIdentification
    {
        public TypeIsIdentityToIProcessUniqueIdentification(object obj)
            : base((obj is Type)?(obj as Type):obj.GetType()) { }
    }
    internal class TypeIsIdentityToIContextUniqueIdentification : TypeIsIdentityToIProcessUniqueIdentification, IContextUniqueIdentification
    {
        protected string name;
        public TypeIsIdentityToIContextUniqueIdentification(object obj)
            : base(obj)
        {
            // The base constructor has already set id, so the name is derived from it; id "A.B"
            // gives name "_A_B".
            name = StringsToIContextUniqueIdentification.NameFromId(id);
        }
        String IContextUniqueIdentification.Name
        {
            get { return name; }
        }
    }

    public class AutomaticAdapterBase<D> : ITypeProvider
    {
        protected struct ConstructorInfoAndTypes
        {
            public ConstructorInfo ConstructorInfo;
            public Type[] Types;
            public ConstructorInfoAndTypes(ConstructorInfo constructorInfo, Type[] types)
            {
                ConstructorInfo = constructorInfo;
                Types = types;
            }
        }
        /// <summary>
        /// Static per closed generic type, so each D has its own registry shared by all of its
        /// instances. Keys are requested interface types, and Add throws ArgumentException if an
        /// interface is registered twice.
        /// </summary>
        protected static Dictionary<Type, ConstructorInfoAndTypes> knownAdapterConstructors;
        static AutomaticAdapterBase()
        {
            knownAdapterConstructors = new Dictionary<Type, ConstructorInfoAndTypes>();
        }
        protected static void AddAdapter<T>(Type interfaceProvided, Type adapterType)
        {
            // Picks the adapter constructor that takes exactly one T; if there is none,
            // constructorInfo is null and is stored anyway.
            ConstructorInfo constructorInfo = adapterType.GetConstructor(new Type[] { typeof(T) });
            knownAdapterConstructors.Add(interfaceProvided, new ConstructorInfoAndTypes(constructorInfo, new Type[] { interfaceProvided }));
        }
        protected static void AddAdapter<T>(Type[] interfacesProvided, Type adapterType)
        {
            ConstructorInfo constructorInfo = adapterType.GetConstructor(new Type[] { typeof(T) });
            // One entry is shared by every listed interface, so all of them later map to the same
            // adapter instance.
            ConstructorInfoAndTypes constructorInfoAndTypes = new ConstructorInfoAndTypes(constructorInfo, interfacesProvided);
            foreach (Type interfaceProvided in interfacesProvided)
                knownAdapterConstructors.Add(interfaceProvided, constructorInfoAndTypes);
        }
        /// <summary>
        /// Adapters built for this wrapped object, keyed by interface type; every read and write
        /// holds lock(this).
        /// </summary>
        protected Dictionary<Type, Object> adapters = new Dictionary<Type, Object>();
        protected Object adapted;

        public AutomaticAdapterBase(Object adapted)
        {
            this.adapted = adapted;
        }
        /// <summary>
        /// Reachable only through an ITypeProvider reference. A wrapped object that already
        /// implements T is returned directly and never enters the adapters cache.
        /// </summary>
        T ITypeProvider.ProvideType<T>()
        {
            if (this.adapted is T)
                return this.adapted as T;

            return this.GetOrCreateType<T>();
        }
        protected T GetOrCreateType<T>() where T : class
        {
            Type typeRequested = typeof(T);
            object adapter;
            lock (this)
            {
                if (adapters.TryGetValue(typeRequested, out adapter))
                    return adapter as T;
            }

            ConstructorInfoAndTypes constructorInfoAndTypes;
            if (knownAdapterConstructors.TryGetValue(typeRequested, out constructorInfoAndTypes))
            {
                object newAdapter;
                // When the wrapped object is itself a provider, the constructor gets whatever that
                // provider returns for T, not the wrapped object. A null from the provider returns
                // null here and caches nothing.
                if (this.adapted is ITypeProvider)
                {
                    T providedAdapter = (this.adapted as ITypeProvider).ProvideType<T>();
                    if (providedAdapter != null)
                        newAdapter = constructorInfoAndTypes.ConstructorInfo.Invoke(new object[] { providedAdapter });
                    else
                        return default(T);
                }
                else
                    newAdapter = constructorInfoAndTypes.ConstructorInfo.Invoke(new object[] { this.adapted });
                // The constructor runs outside the lock, so two threads may both build an adapter.
                // The recheck keeps the first one stored, so every caller gets the same instance.
                // The lookup at the top of this method takes the same lock.
                lock (this)
                {
                    adapters.TryGetValue(typeRequested, out adapter);
                    if (adapter == null)
                    {
                        // Stored under every interface of the registration, so asking for
                        // IProcessUniqueIdentification and then IContextUniqueIdentification
                        // yields one shared object.
                        foreach (Type adapterType in constructorInfoAndTypes.Types)
                            adapters.Add(adapterType, newAdapter);
                        adapter = newAdapter;
                    }
                }
                return adapter as T;
            }
            // With no registration for T this returns null and caches nothing.
            return default(T);
        }
    }
    internal class AutomaticAdapter<D> : AutomaticAdapterBase<D>
    {
        public AutomaticAdapter(Object adapted) : base(adapted){}
    }
    /// <summary>
    /// Passes itself as D, so its registrations land in a registry separate from any other
    /// AutomaticAdapter subclass.
    /// </summary>
    internal class TypeIsIdentityAutomaticAdapter : AutomaticAdapter<TypeIsIdentityAutomaticAdapter>
    {
        static TypeIsIdentityAutomaticAdapter()
        {
            AddAdapter<Object>(new Type[] { typeof(IProcessUniqueIdentification), typeof(IContextUniqueIdentification) }, typeof(TypeIsIdentityToIContextUniqueIdentification));
        }
        public TypeIsIdentityAutomaticAdapter(Object obj)
            : base(obj)
        { }
    }

    public class TypeIsIdentityAdapterFactory
    {
        /// <summary>
        /// Process-wide cache keyed by each object's Equals and GetHashCode; no entry is ever
        /// removed.
        /// </summary>
        static Dictionary<Object, ITypeProvider> adaptersByObj = new Dictionary<Object, ITypeProvider>();

        private static ITypeProvider _GetAdapter(object obj)
        {
            ITypeProvider adapter;
            // Lookup and insert happen under one lock, so concurrent callers get the same adapter
            // for a key.
            lock (adaptersByObj)
            {
                if (!adaptersByObj.TryGetValue(obj, out adapter))
                {
                    adapter = new TypeIsIdentityAutomaticAdapter(obj);
                    adaptersByObj[obj] = adapter;
                }
            }
            return adapter;
        }

        /// <summary>
        /// Providers pass through unchanged, ITypeIsIdentity instances and Types are cached, and
        /// anything else throws NotImplementedException.
        /// </summary>
        public static ITypeProvider GetAdapter(object toAdapt)
        {
            if (toAdapt is ITypeProvider)
                return toAdapt as ITypeProvider;

            if (toAdapt is ITypeIsIdentity || toAdapt is Type)
                return _GetAdapter(toAdapt);
            throw new NotImplementedException("Object is not a Type or an instance of ITypeIsIdentity.");
        }
        /// <summary>
        /// Unlike the object overload, this one skips the ITypeProvider check and always goes
        /// through the cache.
        /// </summary>
        public static ITypeProvider GetAdapter(ITypeIsIdentity toAdapt)
        {
            return _GetAdapter(toAdapt);
        }
        public static ITypeProvider GetAdapter(Type toAdapt)
        {
            return _GetAdapter(toAdapt);
        }
    }
}
