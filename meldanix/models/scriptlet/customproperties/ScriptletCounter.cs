/*
 * Returns the number of scriptlets in a category as a string. While the category is still loading
 * it returns "0" and starts a load whose completion calls onReload; onReload is also registered
 * with the category observer.
 */
using System.Collections.Generic;

using meldanix.models.scriptlet.loader;
using meldanix.models.scriptlet.controller;
using meldanix.helpers.externalinterfaces;
using meldanix.models.scriptlet.observers;

namespace meldanix.models.scriptlet.customproperties
{
	class ScriptletCounter
	{
		public static string ScriptletCount( Category cat, ExecuteOperationDelegate onReload )
		{
			ScriptletCategoryObserver.ObserveCategory( "This doesn't work perfectly", cat, onReload );

			var loader = ScriptletLoader.Instance;
			if( loader.IsCategoryComplete( cat ) )
			{
				var list = loader.GetLoadedCategory( cat );
				return list.Count.ToString();
			}

			loader.LoadCategory( cat, (List<ViewableScriptlet> lst) => {onReload(); return null; } );
			return "0";
		}
	}
}
