/*
 * Turns the Windows Forms objects held by the base class into element infos inside an
 * ElementContainer. Top-level groups are walked in order. A group container adds its own info, and
 * then, if its ElementInfoGroupName names a known group, each member of that group is converted
 * and stored as a separate named group in the container. Plain Controls become infos through
 * GAPIProviderHelper. Any other object in a top-level group is skipped.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using PelviMex.Actions;
using PelviMex.GAPI;
using PelviMex.View;

namespace PelviMex.GAPI.Forms
{
	/// <summary>
	/// This is an implenetation of the helper that is intended to be used by all
	/// Windows Form based UI models.
	/// </summary>
	public class ActionableElementHelper : ActionableElementHelperBase
	{
        public ActionableElementHelper(IList actionableElements, List<List<IAction>> actionSequencesToBringIntoView)
            : base(actionableElements, actionSequencesToBringIntoView)
        {
        }


		#region Add Element Infos To Container

		/// <summary>
		/// The container argument is not used; Control instances and element holders (such as the
		/// holders of scriptlet-drawn elements) are accepted, anything else throws.
		/// </summary>
		IUIElementInfo2 AddElementInfoToContainer(ElementContainer elementContainer, object actionableElement)
		{
			if (actionableElement is IElementInfoGroupContainer)
			{
				return (actionableElement as IElementInfoGroupContainer).GetGAPIProviderElementInfo(actionSequencesToBringIntoView);
			}
			if (actionableElement is Control)
			{
				return GAPIProviderHelper.CreateUIElementInfo(actionableElement as Control, null, actionSequencesToBringIntoView);
			}
			throw new Exception("ActionableElementHelper::AddElementInfoToContainer UI element is of unexpected type.");
		}

		public void AddElementInfosToContainer(ElementContainer elementContainer)
		{
			foreach (string groupName in topLevelGroupNames)
			{
				IList actionableElements = actionableElementsByGroupName[groupName];
				
				foreach (object actionableElement in actionableElements)
				{
					if (actionableElement is IElementInfoGroupContainer)
					{
						IElementInfoGroupContainer actionableElementGroup = actionableElement as IElementInfoGroupContainer;
						elementContainer.AddElementInfo(actionableElementGroup.GetGAPIProviderElementInfo(actionSequencesToBringIntoView));
						string elementInfoGroupName = actionableElementGroup.ElementInfoGroupName;
						// A null group name, or a name with no stored elements, leaves only the
						// container's own info.
						if ((elementInfoGroupName != null) && (actionableElementsByGroupName.ContainsKey(elementInfoGroupName)))
						{
							List<IUIElementInfo2> newElementInfos = new List<IUIElementInfo2>();
							foreach (object obj in actionableElementsByGroupName[elementInfoGroupName])
							{
								// Unlike the top-level loop, a member of a nested group that is
								// neither a group container nor a Control throws here.
								IUIElementInfo2 elementInfo = AddElementInfoToContainer(elementContainer, obj);
								newElementInfos.Add(elementInfo);
							}
							elementContainer.AddElementInfosToGroup(elementInfoGroupName, newElementInfos);
						}
					}
					else if (actionableElement is Control)
					{
						// Bring-into-view sequences are passed, but no enable sequences.
						elementContainer.AddElementInfo(GAPIProviderHelper.CreateUIElementInfo(actionableElement as Control, null, actionSequencesToBringIntoView));
					}
				}
			}
        }
        #endregion // Add Element Infos To Container
    }
}
