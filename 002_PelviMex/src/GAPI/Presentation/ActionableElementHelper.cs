/*
 * Turns grouped actionable UI elements into GAPIProvider.UIElementInfo records and adds them to an
 * ElementContainer. AddElementInfosToContainer walks the entries of each top-level group in turn.
 * An entry that is an IElementInfoGroupContainer adds its own info; if it names an inner group
 * present in the map, that group's entries are converted and added under the group's name. Any
 * other entry is converted directly through GAPIProviderHelper.
 */
using System.Collections;
using System.Collections.Generic;
using System;

namespace PelviMex.GAPI.Presentation
{
    public class ActionableElementHelper : ActionableElementHelperBase
    {
        public ActionableElementHelper(IList actionableElements, List<List<PelviMex.Actions.IAction>> actionSequencesToBringIntoView)
            : base(actionableElements, actionSequencesToBringIntoView)
        {
        }

        /// <summary>
        /// Span is tested before FrameworkElement. Spans go through the overload that reads their
        /// inline text. A framework element serves as both the id source and the bounds source,
        /// with no displayed text. Any other type throws.
        /// </summary>
        private GAPIProvider.UIElementInfo AddElementInfoToContainer(ElementContainer elementContainer, object actionableElement)
        {
            if (actionableElement is System.Windows.Documents.Span)
            {
                return GAPIProviderHelper.CreateUIElementInfo(actionableElement as System.Windows.Documents.Span, null, null, actionSequencesToBringIntoView);
            }
            else if (actionableElement is System.Windows.FrameworkElement)
            {
                return GAPIProviderHelper.CreateUIElementInfo(actionableElement as System.Windows.FrameworkElement, actionableElement as System.Windows.FrameworkElement, null, null, null, actionSequencesToBringIntoView);
            }

            throw new Exception("ActionableElementHelper::AddElementInfoToContainer, UI element has a Tag of type ElementTagWithActionAndStringKey, but UI element is of unexpected type.");
        }

        public void AddElementInfosToContainer(ElementContainer elementContainer)
        {
            foreach (string groupName in topLevelGroupNames)
            {
                IList actionableElements = actionableElementsByGroupName[groupName];
                foreach (object addableOrActionableElement in actionableElements)
                {
                    if (addableOrActionableElement is IElementInfoGroupContainer)
                    {
                        IElementInfoGroupContainer addableElement = addableOrActionableElement as IElementInfoGroupContainer;
                        elementContainer.AddElementInfo(addableElement.GetGAPIProviderElementInfo(actionSequencesToBringIntoView));

                        // inner group?
                        string innerGroupName = addableElement.ElementInfoGroupName;
                        // Every inner-group entry is converted by AddElementInfoToContainer, so
                        // each must be a Span or a FrameworkElement. These entries are not checked
                        // for IElementInfoGroupContainer.
                        if (innerGroupName != null && actionableElementsByGroupName.ContainsKey(innerGroupName))
                        {
                            List<GAPIProvider.UIElementInfo> innerElements = new List<GAPIProvider.UIElementInfo>();
                            foreach (object actionableElement in actionableElementsByGroupName[innerGroupName])
                            {
                                GAPIProvider.UIElementInfo info = this.AddElementInfoToContainer(elementContainer, actionableElement);
                                innerElements.Add(info);
                            }
                            elementContainer.AddElementInfosToGroup(innerGroupName, innerElements);
                        }
                    }
                    else
                    {
                        elementContainer.AddElementInfo(this.AddElementInfoToContainer(elementContainer, addableOrActionableElement));
                    }
                }
            }
        }
    }
}
