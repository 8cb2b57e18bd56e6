/*
 * Keeps grouped lists of UI element infos and registers, updates or revokes them through
 * GAPIProvider, scopes registration transactions, and groups actionable elements by name.
 * ElementContainer fills its groups through a callback given at construction.
 * InitializeElementInfos resets the dictionary to one empty default group and runs that callback,
 * which can call the Add methods. The register and update methods then pass the flattened list to
 * GAPIProvider. UpdateTransaction brackets a using block with Begin and End registration calls
 * when GAPIProvider is enabled, and ActionableElementHelperBase keeps a default group named by the
 * empty string plus named or type-named groups.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Linq;
using PelviMex.Actions;
using PelviMex.View;

namespace PelviMex.GAPI
{
public class ElementContainer
{
	/// <summary>
	/// Null until InitializeElementInfos runs and again after RevokeElementInfos; each
	/// initialization starts it with the default group under the empty-string key, which the
	/// ungrouped Add and Remove methods use.
	/// </summary>
	private Dictionary<string, List<GAPIProvider.UIElementInfo>> elementInfosByGroupName;
	/// <summary>
	/// Set only by InitAndRegisterElementInfos and never cleared, so ReregisterElementInfos does
	/// nothing before the first registration but still works after a revoke.
	/// </summary>
	private bool registeredOnce = false;
	private AddElementInfos addElementInfos;

	public ElementContainer( IElementInfoProvider addElementInfos )
	{
		// The lambda calls the provider's DerivedAddElementInfos anew at each initialization.
		this.addElementInfos = () => addElementInfos.DerivedAddElementInfos();
	}
	public ElementContainer( AddElementInfos addElementInfos )
	{
		this.addElementInfos = addElementInfos;
	}

	public bool ElementInfosAreRegistered { get { return elementInfosByGroupName != null; } }

	public void ReregisterElementInfos()
	{
		if( registeredOnce )
		{
			InitAndRegisterElementInfos();
		}
	}

	/// <summary>
	/// Rebuilds the groups from the callback and sends the new list to GAPIProvider as an update;
	/// unlike InitAndRegisterElementInfos it leaves registeredOnce unchanged.
	/// </summary>
	public void UpdateElementInfos()
	{
		InitializeElementInfos();

		GAPIProvider.UpdateRegisteredElements( ElementInfos );
	}

	public void InitializeElementInfos()
	{
		elementInfosByGroupName = new Dictionary<string, List<GAPIProvider.UIElementInfo>>();
		// Created before the callback runs so that AddElementInfo and AddElementInfos work from
		// inside it.
		elementInfosByGroupName[ "" ] = new List<GAPIProvider.UIElementInfo>();

		addElementInfos();
	}

	public void InitAndRegisterElementInfos()
	{
		InitializeElementInfos();

		GAPIProvider.RegisterElements( ElementInfos );
		registeredOnce = true;
	}

	public void RevokeElementInfos()
	{
		if( elementInfosByGroupName != null )
		{
			GAPIProvider.RevokeRegisteredElements( ElementInfos );
			elementInfosByGroupName = null;
		}
	}

	public List<GAPIProvider.UIElementInfo> ElementInfos
	{
		get
		{
			// Builds a new flattened list in dictionary enumeration order on every read; before
			// initialization or after a revoke the dictionary is null and the loop throws.
			List<GAPIProvider.UIElementInfo> elemInfos = new List<GAPIProvider.UIElementInfo>();
			foreach( List<GAPIProvider.UIElementInfo> elemInfoGroup in elementInfosByGroupName.Values )
			{
				elemInfos.AddRange( elemInfoGroup );
			}
			return elemInfos;
		}
	}

	public void AddElementInfo( GAPIProvider.UIElementInfo elemInfo )
	{
		elementInfosByGroupName[ "" ].Add( elemInfo );
	}

	public void AddElementInfos( List<GAPIProvider.UIElementInfo> elementInfosToAdd )
	{
		elementInfosByGroupName[ "" ].AddRange( elementInfosToAdd );
	}

	public void RemoveElementInfos( List<GAPIProvider.UIElementInfo> elementInfosToRemove )
	{
		foreach( GAPIProvider.UIElementInfo elemInfo in elementInfosToRemove )
		{
			elementInfosByGroupName[ "" ].Remove( elemInfo );
		}
		// Every passed info is revoked, including ones that were not found in the default group.
		GAPIProvider.RevokeRegisteredElements( elementInfosToRemove );
	}

	/// <summary>
	/// A new group gets its own copy of the passed list, and an existing group is extended. Nothing
	/// is registered here, and all groups are discarded whenever InitializeElementInfos rebuilds
	/// the dictionary.
	/// </summary>
	public void AddElementInfosToGroup( string groupName, List<GAPIProvider.UIElementInfo> elementInfosToAdd )
	{
		if( elementInfosByGroupName.ContainsKey( groupName ) )
		{
			elementInfosByGroupName[ groupName ].AddRange( elementInfosToAdd );
		}
		else
		{
			elementInfosByGroupName[ groupName ] = new List<GAPIProvider.UIElementInfo>( elementInfosToAdd );
		}
	}

	public void RemoveElementInfosFromGroup( string groupName, List<GAPIProvider.UIElementInfo> elementInfosToRemove )
	{
		foreach( GAPIProvider.UIElementInfo elemInfo in elementInfosToRemove )
		{
			// The group must exist or the lookup throws; once it is empty its key is dropped, so a
			// later AddElementInfosToGroup starts it afresh.
			elementInfosByGroupName[ groupName ].Remove( elemInfo );
		}
		GAPIProvider.RevokeRegisteredElements( elementInfosToRemove );
		if( elementInfosByGroupName[ groupName ].Count == 0 )
		{
			elementInfosByGroupName.Remove( groupName );
		}
	}

	public void RemoveElementInfoGroup( string groupName )
	{
		// Unlike RemoveElementInfosFromGroup, a missing group is ignored here.
		if( elementInfosByGroupName.ContainsKey( groupName ) )
		{
			GAPIProvider.RevokeRegisteredElements( elementInfosByGroupName[ groupName ] );
			elementInfosByGroupName.Remove( groupName );
		}
	}
}

/// <summary>
/// Dispose is an explicit interface member, so a using block is the plain way to end the
/// transaction with the same instance and description passed at construction.
/// </summary>
public class UpdateTransaction : IDisposable
{
	private object instance;
	private string methodOrEventDesc;

	public UpdateTransaction( object instance, string methodOrEventDesc )
	{
		// When GAPIProvider is disabled, the fields stay null and no transaction begins.
		if( GAPIProvider.IsEnabled )
		{
			this.instance = instance;
			this.methodOrEventDesc = methodOrEventDesc;
			GAPIProvider.BeginRegistrationTransaction( instance, methodOrEventDesc );
		}
	}

	#region IDisposable Members

	void IDisposable.Dispose()
	{
		if( GAPIProvider.IsEnabled )
		{
			GAPIProvider.EndRegistrationTransaction( instance, methodOrEventDesc );
		}
	}

	#endregion
}

public class ActionableElementHelperBase
{
	protected List<List<PelviMex.Actions.IAction>> actionSequencesToBringIntoView;

	protected Dictionary<string, System.Collections.IList> actionableElementsByGroupName
		= new Dictionary<string, System.Collections.IList>();

	/// <summary>
	/// Lists the default group and each group created with a null parent name; groups created with
	/// a parent are not listed.
	/// </summary>
	protected List<string> topLevelGroupNames = new List<string>();

	protected ActionableElementHelperBase( System.Collections.IList actionableElements,
		List<List<PelviMex.Actions.IAction>> actionSequencesToBringIntoView )
	{
		// The caller's list object itself becomes the default group, so additions made through
		// this class show up in that list.
		actionableElementsByGroupName[ "" ] = actionableElements;
		topLevelGroupNames.Add( "" );
		this.actionSequencesToBringIntoView = actionSequencesToBringIntoView;
	}

	#region ACTIONABLE ELEMENTS

	public System.Collections.IList ActionableElements
	{
		get { return actionableElementsByGroupName[ "" ]; }
	}

	/// <summary>
	/// Uses the type's full name, as AddActionableElementToTypeGroup does; an absent group throws
	/// KeyNotFoundException.
	/// </summary>
	public System.Collections.IList GetActionableElementsInGroup( Type type )
	{
		return actionableElementsByGroupName[ type.FullName ];
	}

	public void AddActionableElement( object actionableElement )
	{
		actionableElementsByGroupName[ "" ].Add( actionableElement );
	}

	public void AddActionableElementToGroup( string groupName, object actionableElement )
	{
		AddActionableElementToGroup( groupName, actionableElement, null );
	}

	/// <summary>
	/// Returns whether a group was created. An existing group keeps its contents and its top-level
	/// status whatever parent name is passed now.
	/// </summary>
	private bool CreateGroupIfNecessary( string groupName, string parentGroupName )
	{
		if( !actionableElementsByGroupName.ContainsKey( groupName ) )
		{
			actionableElementsByGroupName[ groupName ] = new List<object>();
			if( parentGroupName == null && !topLevelGroupNames.Contains( groupName ) )
			{
				topLevelGroupNames.Add( groupName );
			}
			return true;
		}
		return false;
	}

	public void AddActionableElementToGroup( string groupName, object actionableElement, string parentGroupName )
	{
		CreateGroupIfNecessary( groupName, parentGroupName );
		actionableElementsByGroupName[ groupName ].Add( actionableElement );
	}

	public void AddActionableElementToTypeGroup<T>( T actionableElement )
	{
		AddActionableElementToTypeGroup( actionableElement, null );
	}

	public void AddActionableElementToTypeGroup<T>( T actionableElement, string parentGroupName )
	{
		// The name comes from the static type argument, not the runtime type, so an element passed
		// with T inferred as object lands in the System.Object group.
		string groupName = typeof( T ).FullName;
		AddActionableElementToGroup( groupName, actionableElement, parentGroupName );
	}

	public void ReplaceActionableElementsToGroup( string groupName,
		System.Collections.IEnumerable actionableElements, string parentGroupName )
	{
		// Removing first makes CreateGroupIfNecessary build a fresh List<object>, so the previous
		// list object stops being the group.
		actionableElementsByGroupName.Remove( groupName );
		CreateGroupIfNecessary( groupName, parentGroupName );
		foreach( object actionableElement in actionableElements )
		{
			actionableElementsByGroupName[ groupName ].Add( actionableElement );
		}
	}

	public void RemoveActionableElement<T>( T actionableElement )
	{
		// T must match the type used when adding, and a missing group throws.
		string groupName = typeof( T ).FullName;
		actionableElementsByGroupName[ groupName ].Remove( actionableElement );
	}

	#endregion
}
}
