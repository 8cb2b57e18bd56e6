/*
 * Holds the tag objects of one UI element, keyed by each tag's runtime type full name, and finds
 * them by class or interface. An exact key is looked up directly. Otherwise a scan of all tags
 * looks for assignable ones and caches a unique match under the requested type's name. Static
 * helpers read an element's Tag property through reflection, treat it as an ElementTagHelper, and
 * pull out its action, string key, element info or parent. CreateFromAddOnAndElement builds a tag
 * set of an action container plus a UIElementInfo.
 */
#region Using Directives

using System;
using System.Collections.Generic;

using System.Windows;

using PelviMex.GAPI;
using PelviMex.Actions;
using PelviMex.View;

#endregion

namespace PelviMex.AddOn
{
public class ElementTagHelper : ITypeProvider
{
	private Dictionary<string,object> tagsByTypeFullName;

	#region CONSTRUCTION

	/// <summary>
	/// Constructo for derived classes.
	/// </summary>
	protected ElementTagHelper()
	{
		tagsByTypeFullName = new Dictionary<string,object>();
	}
	/// <summary>
	/// Create a TagHelper using a specified element tag.
	/// </summary>
	/// <param name="elementTag"></param>
	public ElementTagHelper( object elementTag )
		: this()
	{
		tagsByTypeFullName.Add( elementTag.GetType().FullName, elementTag );
	}
	/// <summary>
	/// Create a TagHelper using a list of specified element tag.
	/// </summary>
	/// <param name="elementTags"></param>
	public ElementTagHelper( List<object> elementTags )
		: this()
	{
		foreach( object elementTag in elementTags )
		{
			// Dictionary.Add throws on a second tag of the same runtime type, so each concrete
			// type can be stored only once.
			tagsByTypeFullName.Add( elementTag.GetType().FullName, elementTag );
		}
	}

	#endregion

	public ElementTagType GetElementTag<ElementTagType>()
	{
		// Only the exact key is tried; a tag stored under its concrete type is not found when an
		// interface is asked for, and the lookup throws.
		return (ElementTagType)tagsByTypeFullName[ typeof( ElementTagType ).FullName ];
	}

	public ElementTagType FindElementTag<ElementTagType>()
		where ElementTagType : class
	{
		ElementTagType elemTag = null;
		string typeFullName = typeof( ElementTagType ).FullName;

		if( tagsByTypeFullName.ContainsKey( typeFullName ) )
		{
			elemTag = (ElementTagType)tagsByTypeFullName[ typeFullName ];
		}
		else
		{
			foreach( object element in tagsByTypeFullName.Values )
			{
				if( element is ElementTagType )
				{
					// References are compared so that a tag already cached under another type name
					// is not counted twice; two distinct matches make the result null.
					if( elemTag == null )
					{
						elemTag = (ElementTagType)element;
					}
					else if( element != elemTag )
					{
						elemTag = null;
						break;
					}
				}
			}
			if( elemTag != null )
			{
				// Added after the loop has finished, since changing the dictionary during
				// enumeration would throw; later calls for this type take the direct branch.
				tagsByTypeFullName.Add( typeFullName, elemTag );
			}
		}

		return elemTag;
	}
	public List<ElementTagType> FindElementTags<ElementTagType>()
		where ElementTagType : class
	{
		List<ElementTagType> elemTagList = new List<ElementTagType>();

		string typeFullName = typeof( ElementTagType ).FullName;

		// An exact or cached key returns just that tag without scanning. Otherwise all distinct
		// assignable tags are returned, and only a single result is cached, matching
		// FindElementTag's ambiguity rule.
		if( tagsByTypeFullName.ContainsKey( typeFullName ) )
		{
			elemTagList.Add( (ElementTagType)tagsByTypeFullName[ typeFullName ] );
		}
		else
		{
			ElementTagType elemTag;
			foreach( object elementTag in tagsByTypeFullName.Values )
			{
				if( elementTag is ElementTagType )
				{
					elemTag = (ElementTagType)elementTag;
					if( !elemTagList.Contains( elemTag ) )
					{
						elemTagList.Add( elemTag );
					}
				}
			}
			if( elemTagList.Count == 1 )
			{
				tagsByTypeFullName.Add( typeFullName, elemTagList[ 0 ] );
			}
		}

		return elemTagList;
	}

	public static ElementTagHelper FromTaggedElement( object element )
	{
		// Reflection finds a Tag property on any element type that has one, and the cast requires
		// its value to be an ElementTagHelper.
		return (ElementTagHelper)element.GetType().GetProperty( "Tag" ).GetValue( element, null );
	}
	public static IAction IActionFromTaggedElement( object element )
	{
		// FindElementTag yields null when no tag or several distinct tags implement the interface,
		// so exactly one action container has to be present.
		return FromTaggedElement( element ).FindElementTag<ISingleActionContainer>().Action;
	}
	public static string MELDANIXStringKeyFromTaggedElement( object element )
	{
		return FromTaggedElement( element ).FindElementTag<ISingleMELDANIXStringKeyContainer>().MELDANIXStringKey;
	}
	public static IElementInfo IElementInfoFromTaggedElement( object element )
	{
		return FromTaggedElement( element ).FindElementTag<IElementInfo>();
	}
	public static object GetParentOfTaggedElement( object element )
	{
		ElementTagWithParent elemTag = FromTaggedElement( element ).FindElementTag<ElementTagWithParent>();
		// Null covers both a missing parent tag and several distinct ones.
		if( elemTag != null )
		{
			return elemTag.Parent;
		}
		return null;
	}

	public static ElementTagHelper CreateFromAddOnAndElement( ISingleActionContainer action, ITypeProvider addOn,
		object element )
	{
		// The significance defaults to detail.
		return CreateFromAddOnAndElement( action, addOn, element, UIElementSignificance.detail );
	}
	public static ElementTagHelper CreateFromAddOnAndElement( ISingleActionContainer action, ITypeProvider addOn,
		object element, UIElementSignificance significance )
	{
		IUIElementInfo uiElemInfo = new UIElementInfo( addOn, element, significance );
		ElementTagHelper elementTagHelper = new ElementTagHelper( new List<object>() { action, uiElemInfo } );

		// Links an element-aware action back to this helper, so the action can reach its
		// UIElementInfo through the same type lookups.
		if( action.Action is IActionForUIElement )
		{
			( action.Action as IActionForUIElement ).UIElementInfo = elementTagHelper;
		}

		return elementTagHelper;
	}

	#region ITypeProvider Members

	public T ProvideType<T>()
		where T : class
	{
		// ITypeProvider callers get FindElementTag's rules: a unique match, which is then cached,
		// or null.
		return FindElementTag<T>();
	}

	#endregion
}

}
