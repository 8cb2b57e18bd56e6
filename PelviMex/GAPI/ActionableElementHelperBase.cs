/*
 * Keeps actionable UI objects in named groups for the Forms and WPF helpers that derive from this
 * class. The unnamed "" group holds the list given to the constructor and is always top-level.
 * Elements added with no group name go into "", and elements added by type go into a group keyed
 * by the type's FullName. A group created with no parent name is also recorded as top-level. The
 * derived helpers walk these groups and pass the stored action sequences into each element info
 * they build.
 */
using System.Collections;
using System.Collections.Generic;
using PelviMex.Actions;

namespace PelviMex.GAPI
{
	/// <summary>
	/// This is the base class for the two implemenations of ActionableElementHelper that are intended to be used by all UI
	/// models.
	/// </summary>
	public abstract class ActionableElementHelperBase
	{
		/// <summary>
		/// Passed unchanged into every element info the derived helpers build.
		/// </summary>
		protected List<List<IAction>> actionSequencesToBringIntoView;
		/// <summary>
		/// The "" entry is the caller's list object itself, so adding to that group also adds to
		/// the list the constructor received.
		/// </summary>
		protected Dictionary<string, IList> actionableElementsByGroupName = new Dictionary<string, IList>();
		/// <summary>
		/// Groups the derived helpers walk first; a group created with a parent name is left out
		/// and is only reached through the group container that names it.
		/// </summary>
		protected List<string> topLevelGroupNames = new List<string>();

		protected ActionableElementHelperBase(IList actionableElements, List<List<IAction>> actionSequencesToBringIntoView)
		{
			actionableElementsByGroupName[""] = actionableElements;
			topLevelGroupNames.Add("");
			
			this.actionSequencesToBringIntoView = actionSequencesToBringIntoView;
		}

		#region Accessors

		public IList ActionableElements
		{
			get { return actionableElementsByGroupName[""]; }
		}
		
		public IList GetActionableElementsInGroup(System.Type type)
		{
			// Throws KeyNotFoundException if no element of exactly this type was ever added,
			// because the key is the type's FullName.
			return actionableElementsByGroupName[type.FullName];
		}
		#endregion // Accessors

		#region Add/Revoke Element Infos
		public void AddActionableElement(object actionableElement)
		{
			actionableElementsByGroupName[""].Add(actionableElement);
		}

		public void AddActionableElementToGroup(string groupName, object actionableElement)
		{
			AddActionableElementToGroup(groupName, actionableElement, null);
		}

		/// <summary>
		/// Returns true only when it made a new empty group; an existing group keeps its elements
		/// and its top-level status unchanged.
		/// </summary>
		bool CreateGroupIfNecessary(string groupName, string parentGroupName)
		{
			if (!actionableElementsByGroupName.ContainsKey(groupName))
			{
				actionableElementsByGroupName[groupName] = new List<object>();
				if (parentGroupName == null && !topLevelGroupNames.Contains(groupName))
				{
					topLevelGroupNames.Add(groupName);
				}

				return true;
			}

			return false;
		}
		
		public void AddActionableElementToGroup(string groupName, object actionableElement, string parentGroupName)
		{
			CreateGroupIfNecessary(groupName, parentGroupName);

			actionableElementsByGroupName[groupName].Add(actionableElement);
		}

		public void AddActionableElementToTypeGroup<T>(T actionableElement)
		{
			AddActionableElementToTypeGroup(actionableElement, null);
		}
		
		public void AddActionableElementToTypeGroup<T>(T actionableElement, string parentGroupName)
		{
			string groupName = typeof(T).FullName;

			AddActionableElementToGroup(groupName, actionableElement, parentGroupName);
		}
		
		public void ReplaceActionableElementsToGroup(string groupName, IEnumerable actionableElements, string parentGroupName)
		{
			// Removing the group first makes the next call build a fresh list, so the old elements
			// are dropped; top-level membership survives because topLevelGroupNames is not touched
			// and the Contains check prevents a duplicate entry.
			actionableElementsByGroupName.Remove(groupName);

			CreateGroupIfNecessary(groupName, parentGroupName);

			foreach (object actionableElement in actionableElements)
			{
				actionableElementsByGroupName[groupName].Add(actionableElement);
			}
		}
		
		public void RemoveActionableElement<T>(T actionableElement)
		{
			// The group comes from the static type T, so the element must be passed as the same
			// type it was added with; an unknown group throws KeyNotFoundException.
			string groupName = typeof(T).FullName;
			
			actionableElementsByGroupName[groupName].Remove(actionableElement);
		}
		#endregion
	}

}
