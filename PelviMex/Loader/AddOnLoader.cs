using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using meldanix.helpers.externalinterfaces;
using PelviMex.AddOn;
using PelviMex.SystemInformation;
using PelviMex.Utilities.AddOn;

namespace PelviMex.Loader
{
	/// <summary>
	/// Finds the add-ons of its assemblies (classes marked Singleton or LogicalCategories), makes
	/// one instance of each and calls their OnAfterLoaded in the order their Dependencies allow:
	/// an add-on waits for each goal named there, which is reached when the add-on of that type
	/// has loaded, or for SystemInformationGathered when the loader has gathered the system
	/// information. An add-on whose goals are never reached, or whose OnAfterLoaded throws, does
	/// not load.
	/// </summary>
	public class AddOnLoader : ILoader, IAddOnLoaderInternal
	{
		private static readonly PelviMex.ILog LOG = MeldanixLog.GetLogger(typeof(AddOnLoader));

		private readonly Assembly[] assemblies;
		private readonly List<Type> addOnTypes = new List<Type>();
		private readonly HashSet<string> idsToSkip = new HashSet<string>();
		private readonly List<object> loaded = new List<object>();

		public event AddOnLoadedEventHandler AddOnLoaded;

		/// <summary>
		/// Loads the add-ons of the assembly that holds the runtime (the program's, with the PelviMex.AddOns categories).
		/// </summary>
		public AddOnLoader() : this(typeof(AddOnLoader).Assembly)
		{
		}

		public AddOnLoader(params Assembly[] assemblies)
		{
			this.assemblies = assemblies;
		}

		/// <summary>
		/// The add-on classes found, in the order of their assemblies.
		/// </summary>
		public IList<Type> AddOnTypes
		{
			get { return addOnTypes.AsReadOnly(); }
		}

		public void SetAddOnProcessUniqueIdentitiesToSkipLoading(IEnumerable<IProcessUniqueIdentification> addOnPUIDs)
		{
			foreach (IProcessUniqueIdentification id in addOnPUIDs)
			{
				idsToSkip.Add(id.Id);
			}
		}

		public void BeginLoadingMetadataFromAssemblies()
		{
			addOnTypes.Clear();
			foreach (Assembly assembly in assemblies)
			{
				addOnTypes.AddRange(TypesOf(assembly).Where(t => !t.IsAbstract
					&& (t.IsDefined(typeof(SingletonAttribute), false) || t.IsDefined(typeof(LogicalCategoriesAttribute), false))));
			}
		}

		/// <summary>
		/// The types that can be loaded: where WPF is missing (Mono), its controls cannot, and the
		/// other types are still found.
		/// </summary>
		private static IEnumerable<Type> TypesOf(Assembly assembly)
		{
			try
			{
				return assembly.GetTypes();
			}
			catch (ReflectionTypeLoadException e)
			{
				return e.Types.Where(t => t != null);
			}
		}

		/// <summary>
		/// Loads the add-ons found again, with new instances, in place of any loaded before.
		/// </summary>
		public void BeginLoadingAddOns()
		{
			lock (loaded)
			{
				loaded.Clear();
			}
			var waiting = addOnTypes.Where(t => !idsToSkip.Contains(MissingInterfaceHandler.GetProcessUniqueId(t)))
				.Select(t => Activator.CreateInstance(t, true)).ToList();
			var reached = new HashSet<Type>();
			while (waiting.Count > 0)
			{
				object next = waiting.FirstOrDefault(a => Goals(a).All(reached.Contains));
				if (next != null)
				{
					waiting.Remove(next);
					try
					{
						Load(next);
						reached.Add(next.GetType());
					}
					catch (Exception e)
					{
						LOG.Error("Add-on " + next.GetType().FullName + " failed to load: " + e);
					}
				}
				else if (!reached.Contains(typeof(SystemInformationGathered)))
				{
					if (Core.Instance.SystemInformation == null)
					{
						Core.Instance.SystemInformation = SystemInformationSnapshot.Gather();
					}
					reached.Add(typeof(SystemInformationGathered));
				}
				else
				{
					foreach (object addOn in waiting)
					{
						LOG.Error("Add-on " + addOn.GetType().FullName + " waits for a goal that is never reached; it is not loaded.");
					}
					break;
				}
			}
		}

		/// <summary>
		/// The loaded action items of a logical category (LogicalCategory&lt;categoryType&gt;), the
		/// highest priority first.
		/// </summary>
		public List<SingletonActionItemBase> GetActionItems(Type categoryType)
		{
			Type category = typeof(LogicalCategory<>).MakeGenericType(categoryType);
			lock (loaded)
			{
				return loaded.OfType<SingletonActionItemBase>()
					.Where(a => a.GetType().GetCustomAttributes(typeof(LogicalCategoriesAttribute), false)
						.Cast<LogicalCategoriesAttribute>().Any(c => c.Categories.Contains(category)))
					.OrderByDescending(a => a.Priority).ToList();
			}
		}

		/// <summary>
		/// The loaded add-on with that id (its type's full name); null when none is loaded.
		/// </summary>
		public ITypeProvider GetLoadedAddOnById(IProcessUniqueIdentification id)
		{
			lock (loaded)
			{
				object addOn = loaded.FirstOrDefault(a => MissingInterfaceHandler.GetProcessUniqueId(a.GetType()) == id.Id);
				return addOn == null ? null : new AddOnTypeProvider(addOn);
			}
		}

		private void Load(object addOn)
		{
			var actionItem = addOn as SingletonActionItemBase;
			if (actionItem != null)
			{
				actionItem.OnAfterLoaded();
			}
			lock (loaded)
			{
				loaded.Add(addOn);
			}
			AddOnLoadedEventHandler handler = AddOnLoaded;
			if (handler != null)
			{
				handler(new AddOnTypeProvider(addOn));
			}
		}

		/// <summary>
		/// The goals named by the Dependencies attribute of the add-on's OnAfterLoaded.
		/// </summary>
		private static IEnumerable<Type> Goals(object addOn)
		{
			MethodInfo onAfterLoaded = addOn.GetType().GetMethod("OnAfterLoaded", Type.EmptyTypes);
			if (onAfterLoaded == null)
			{
				return Enumerable.Empty<Type>();
			}
			return onAfterLoaded.GetCustomAttributes(typeof(DependenciesAttribute), true).Cast<DependenciesAttribute>().SelectMany(d => d.Goals);
		}

		/// <summary>
		/// Serves an add-on itself for the interfaces it implements, and its id
		/// (IProcessUniqueIdentification, IContextUniqueIdentification) from its type.
		/// </summary>
		private class AddOnTypeProvider : ITypeProvider
		{
			private readonly object addOn;

			public AddOnTypeProvider(object addOn)
			{
				this.addOn = addOn;
			}

			public T ProvideType<T>() where T : class
			{
				return addOn as T ?? MissingInterfaceHandler.Get<T>(addOn.GetType());
			}
		}
	}
}
