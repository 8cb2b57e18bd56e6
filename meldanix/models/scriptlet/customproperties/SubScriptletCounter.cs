/*
 * Same flow as ScriptletCounter, but counts only scriptlets whose action's Subcategory matches
 * subToCount; returns "0" and starts a load calling onReload while the category is incomplete.
 */
using System;
using System.Collections.Generic;

using meldanix.models.scriptlet.loader;
using meldanix.models.scriptlet.controller;
using meldanix.helpers.externalinterfaces;
using meldanix.models.scriptlet.observers;

namespace meldanix.models.scriptlet.customproperties
{
	class SubScriptletCounter
	{
		public static string SubScriptletCount( Category cat, string subToCount, ExecuteOperationDelegate onReload )
		{
			ScriptletCategoryObserver.ObserveCategory( "This doesn't work perfectly", cat, onReload );

			var loader = ScriptletLoader.Instance;
			if( loader.IsCategoryComplete( cat ) )
			{
				var list = loader.GetLoadedCategory( cat );
				var subList = new List< ViewableScriptlet >();

				foreach( var viewable in list )
				{
					// Ordinal comparison ignoring case, so "Network" and "NETWORK" are counted
					// together.
					if( viewable.action.Subcategory.Equals( subToCount, StringComparison.OrdinalIgnoreCase ) )
					{
						subList.Add( viewable );
					}
				}

				return subList.Count.ToString();
			}

			loader.LoadCategory( cat, (List<ViewableScriptlet> lst) => {onReload(); return null; } );
			return "0";
		}
	}
}
