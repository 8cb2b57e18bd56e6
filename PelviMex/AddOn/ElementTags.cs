/*
 * Small tag types stored in an ElementTagHelper: an action holder, one variant that also carries a
 * string key, a parent link, and a UIElementInfo that ties an element to an add-on and a
 * significance level.
 */
#region Using Directives

using System;
using System.Xml.Serialization;
using System.Reflection;

using PelviMex.Actions;
using PelviMex.View;
using PelviMex.GAPI;

#endregion

namespace PelviMex.AddOn
{
public class ElementTagWithAction : ISingleActionContainer, IElementInfo
{
	private IAction action;

	public ElementTagWithAction( IAction action )
	{
		this.action = action;
	}

	#region ISingleActionContainer Members

	public IAction Action { get { return action; } }

	#endregion
}

public class ElementTagWithActionAndStringKey : ElementTagWithAction, ISingleMELDANIXStringKeyContainer, IElementInfo
{
	private string stringKey;

	public ElementTagWithActionAndStringKey( IAction action, string stringKey )
		: base( action )
	{
		this.stringKey = stringKey;
	}

	#region ISingleMELDANIXStringKeyContainer Members

	public string MELDANIXStringKey { get { return stringKey; } }

	#endregion
}

public class ElementTagWithParent
{
	public ElementTagWithParent( object parent )
	{
		Parent = parent;
	}

	public object Parent { get; set; }
}

public class UIElementInfo : IUIElementInfo, IContextUniqueIdentification, IProcessUniqueIdentification
{
	public UIElementInfo( ITypeProvider addOn, object element, UIElementSignificance significance )
	{
		AddOn = addOn;
		Element = element;
		Significance = significance;
	}
	/// <summary>
	/// Defaults the significance to detail, as ElementTagHelper.CreateFromAddOnAndElement does.
	/// </summary>
	public UIElementInfo( ITypeProvider addOn, object element )
		: this( addOn, element, UIElementSignificance.detail )
	{
	}

	#region IUIElementInfo Members

	public object Element { get; private set; }
	public UIElementSignificance Significance { get; private set; }

	public ITypeProvider AddOn { get; private set; }

	public string Name
	{
		get
		{
			if( Element != null )
			{
				// The name is read by reflection from the element's own Name property; a null
				// element, or one without that property, throws NotImplementedException.
				PropertyInfo pi = Element.GetType().GetProperty( "Name" );
				if( pi != null )
				{
					return (string)pi.GetValue( Element, null );
				}
			}
			throw new NotImplementedException();
		}
	}

	public string Id
	{
		get
		{
			if( AddOn != null )
			{
				// The Id is taken from the add-on's IProcessUniqueIdentification rather than
				// stored here; a null add-on throws NotImplementedException.
				return AddOn.ProvideType<IProcessUniqueIdentification>().Id;
			}
			throw new NotImplementedException();
		}
	}

	#endregion
}

}
