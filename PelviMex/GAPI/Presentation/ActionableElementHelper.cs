/*
 * WPF counterpart of the Forms helper: it walks the base class's top-level groups and fills an
 * ElementContainer. A group container adds its own info and, when its ElementInfoGroupName names a
 * known group, also a named container group built from that group's members. Every other element
 * is converted by type: Span first, then Button, then any FrameworkElement. Anything else throws.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

using PelviMex.Actions;
using PelviMex.View;

namespace PelviMex.GAPI.Presentation
{
	/// <summary>
	/// This is an implenetation of the helper that is intended to be used by all
	/// WPF based UI models.
	/// </summary>
	public class ActionableElementHelper : ActionableElementHelperBase
	{
        public ActionableElementHelper(IList actionableElements, List<List<IAction>> actionSequencesToBringIntoView)
            : base(actionableElements, actionSequencesToBringIntoView)
        {
        }

		#region Add Element Infos To Container

		IUIElementInfo2 AddElementInfoToContainer(ElementContainer elementContainer, object actionableElement)
		{
			// Checked separately because Span is a FrameworkContentElement, not a
			// FrameworkElement, and needs its own overload.
			if (actionableElement is Span)
			{
                return GAPIProviderHelper.CreateUIElementInfo(actionableElement as Span, null, null, actionSequencesToBringIntoView);
			}

			if (actionableElement is Button)
			{
				// The Button's Content text is used as the displayed text, so Content must be
				// non-null or ToString throws.
				return GAPIProviderHelper.CreateUIElementInfo(actionableElement as Button, actionableElement as Button, (actionableElement as Button).Content.ToString(), null, null, actionSequencesToBringIntoView);
			}

			if (actionableElement is FrameworkElement)
			{
				// Other framework elements get null displayed text.
				return GAPIProviderHelper.CreateUIElementInfo(actionableElement as FrameworkElement, actionableElement as FrameworkElement, null, null, null, actionSequencesToBringIntoView);
			}
			throw new Exception("ActionableElementHelper::AddElementInfoToContainer, UI element has a Tag of type ElementTagWithActionAndStringKey, but UI element is of unexpected type.");
		}

		public void AddElementInfosToContainer(ElementContainer elementContainer)
        {
	        foreach (var groupName in topLevelGroupNames)
			{
				var actionableElements = actionableElementsByGroupName[groupName];

				foreach (object actionableElement in actionableElements)
				{
					if (actionableElement is IElementInfoGroupContainer)
					{
						var actionableElementGroup = actionableElement as IElementInfoGroupContainer;
						elementContainer.AddElementInfo(actionableElementGroup.GetGAPIProviderElementInfo(actionSequencesToBringIntoView));
						string elementInfoGroupName = actionableElementGroup.ElementInfoGroupName;
						if ((elementInfoGroupName != null) && (actionableElementsByGroupName.ContainsKey(elementInfoGroupName)))
						{
							List<IUIElementInfo2> newElementInfos = new List<IUIElementInfo2>();
							foreach (object obj in actionableElementsByGroupName[elementInfoGroupName])
							{
								IUIElementInfo2 elementInfo = AddElementInfoToContainer(elementContainer, obj);
								newElementInfos.Add(elementInfo);
							}
							elementContainer.AddElementInfosToGroup(elementInfoGroupName, newElementInfos);
						}
					}
					else
					{
						// Unlike the Forms helper, a top-level element of an unexpected type
						// throws here instead of being skipped.
						elementContainer.AddElementInfo(AddElementInfoToContainer(elementContainer, actionableElement));
					}
				}
			}
        }
        #endregion // Add Element Infos To Container
    }
}
