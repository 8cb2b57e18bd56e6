/*
 * Static front for the provider at Core.Instance.GAPIProvider, to which it forwards register,
 * update, revoke and transaction calls. It also derives an element's action list, hierarchical ID
 * and descriptions by inspecting the instance. For WPF elements, RegisterElement(object) waits for
 * the loaded event and then follows visibility and enabled changes. It keeps one info per element
 * in a static dictionary: an info is built and registered while the element is visible and
 * enabled, and is revoked, with its entry reset to null, otherwise. UpdateRegisteredElements()
 * re-runs that registration for every tracked element and pushes the non-null infos.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

using PelviMex.Actions;
using PelviMex.AddOn;
using PelviMex.Utilities.Ui.Presentation.Helpers;
using PelviMex.View;

namespace PelviMex.GAPI
{
    // We want to enable action triggering for UI elements
    // that other programs can see (e.g. GTE in a different
    // process).
    // GAPIProvider (this class) is the commmon portion that applications
    // link against.
    //
    public class GAPIProvider
    {
        public static void RevokeRegisteredElement(IUIElementInfo2 element)
        {
            // Wraps the single info in an array for the provider's list-based call.
            Core.Instance.GAPIProvider.RevokeRegisteredElements(new[] { element });
        }

        public static void RevokeRegisteredElements(List<IUIElementInfo2> elements)
        {
            Core.Instance.GAPIProvider.RevokeRegisteredElements(elements);
        }

        public static void UpdateRegisteredElements(List<IUIElementInfo2> elements)
        {
            Core.Instance.GAPIProvider.UpdateRegisteredElements(elements);
        }

        public static void BeginRegistrationTransaction(object instance, string methodOrEventDesc)
        {
            Core.Instance.GAPIProvider.BeginRegistrationTransaction(instance, methodOrEventDesc);
        }

        public static void EndRegistrationTransaction(object instance, string methodOrEventDesc)
        {
            Core.Instance.GAPIProvider.EndRegistrationTransaction(instance, methodOrEventDesc);
        }

        /// <summary>
        /// Set once in the static constructor; true only when Core.Instance supplies a provider.
        /// </summary>
        public static readonly bool IsEnabled;
        /// <summary>
        /// A key with a null value means handlers are attached but nothing is currently registered;
        /// a non-null value is the info that is registered.
        /// </summary>
        static readonly Dictionary<object, IUIElementInfo2> ElementInfos = new Dictionary<object, IUIElementInfo2>();

        static GAPIProvider()
        {
            IsEnabled = (Core.Instance.GAPIProvider != null);
        }

        public static void RegisterElements(List<IUIElementInfo2> elements)
        {
            Core.Instance.GAPIProvider.RegisterElements(elements);
        }
        
        public static void RegisterElement(IUIElementInfo2 element)
        {
            Core.Instance.GAPIProvider.RegisterElements(new[] { element });
		}

        #region Element Attribute Helpers

        public static List<IAction> ActionListFromInstance(object instance)
        {
            var actionList = new List<IAction>();
            // An interface on the instance itself wins; the Tag is consulted only when that gave
            // nothing.
            if (instance is ISingleActionContainer)
            {
                IAction action = (instance as ISingleActionContainer).Action;

                actionList.Add(action);
            }

            if (actionList.Count == 0)
            {
                // The Tag is found by reflection, so any type with a public Tag property works; a
                // Tag that is not an ElementTagHelper is ignored.
                PropertyInfo propertyInfo = instance.GetType().GetProperty("Tag");
                if (propertyInfo != null)
                {
                    object tagValue = propertyInfo.GetValue(instance, null);
                    if (tagValue is ElementTagHelper)
                    {
                        var tagHelper = tagValue as ElementTagHelper;
                        var singleActionContainer = tagHelper.FindElementTag<ISingleActionContainer>();
                        if (singleActionContainer != null)
                        {
                            IAction action = singleActionContainer.Action;

                            actionList.Add(action);
                        }
                    }
                }
            }

            if (actionList.Count == 0)
            {
                // On return the list holds exactly one action, because each lookup adds at most
                // one and the second runs only if the first found nothing.
                throw new Exception("Instance does not implement known action container interface.");
            }

            return actionList;
        }
        #endregion //Helpers


		/// <summary>
		/// Create a fully qualified UI element ID by going up the visual hierarchy, adding IDs for
		/// each parent
		/// </summary>
		/// <param name="shortId">UI element's currentId, that is, with no parents ID's added</param>
		/// <returns></returns>
		public static string FullIdFromParentAndShortId<AncestorCommonType>(AncestorCommonType parent, string shortId) where AncestorCommonType : class
		{

			// Each step prepends an ancestor, so the root ends up leftmost: short ID "Button:ok"
			// under a System.Windows.Forms.Panel named "main" gives
			// "System.Windows.Forms.Panel:main/Button:ok", and further ancestors are added in
			// front the same way.
			string uiElementId = shortId;

			// This works for System.Windows.FrameworkContentElements, System.Web.UI.Controls, System.Windows.Forms.Controls, but not for System.Windows.Controls.Controls
			for (object parentPropertyValue = parent; parentPropertyValue != null; )		// Iterate over parents.
			{
				var type = parentPropertyValue.GetType();
				var typeName = type.ToString();
				// Each ancestor must expose public Name and Parent properties; otherwise
				// GetProperty returns null and the GetValue call throws.
				var nameProperty = type.GetProperty("Name");
				var parentName = nameProperty.GetValue(parentPropertyValue, null) as string;
				var parentProperty = type.GetProperty("Parent");
				var parentNextPropertyValue = parentProperty.GetValue(parentPropertyValue, null);

				// Only reached when Parent is null; the ancestor must then have a public Tag
				// property, and a non-null Tag lets the walk continue through ElementTagHelper.
				if (parentNextPropertyValue == null)		// Special handling for controls that do not have a .Parent property but do have a .Tag property.
				{
					if (type.GetProperty("Tag").GetValue(parentPropertyValue, null) != null)
					{
						parentNextPropertyValue = ElementTagHelper.GetParentOfTaggedElement(parentPropertyValue);
					}
				}


				if (string.IsNullOrEmpty(parentName))
				{
					uiElementId = typeName + "/" + uiElementId;
				}
				else
				{
					uiElementId = typeName + ":" + parentName + "/" + uiElementId;
				}

				parentPropertyValue = parentNextPropertyValue;
			}

			return uiElementId;
		}

        public static List<UIElementDescription> DescriptionListFromInstanceAndDisplayedText(object instance, string displayedText)
        {
            var uiElementDescriptions = new List<UIElementDescription>();

            // The displayed text always comes first, even when it is null or empty.
            uiElementDescriptions.Add(new UIElementDescription(DisplayedTextDescriptionType.Instance, displayedText));
            
            // The string key is added as a second description only when the instance carries one.
            if (instance is ISingleMELDANIXStringKeyContainer)
            {
                uiElementDescriptions.Add(new UIElementDescription(MELDANIXStringKeyDescriptionType.Instance, (instance as ISingleMELDANIXStringKeyContainer).MELDANIXStringKey));
            }

            return uiElementDescriptions;
        }

        /// <summary>
        /// Objects that are neither FrameworkElement nor FrameworkContentElement are ignored, and
        /// all work is deferred until the element has loaded.
        /// </summary>
        public static void RegisterElement(object element)							// GAPIProvider::RegisterElement
        {
            if (element is System.Windows.FrameworkElement)
            {
                var frameworkElement = element as System.Windows.FrameworkElement;
                element.AddLoadedEventHandler(() =>
                {
                    // The same handler serves both change events and the first call, and each run
                    // rebuilds the info from the element's current state.
                    var createElementInfo = new System.Windows.DependencyPropertyChangedEventHandler((a, b) =>
                    {
                        if (frameworkElement.IsVisible && frameworkElement.IsEnabled)
                        {
                            AddUIElementInfo(element, PelviMex.GAPI.Presentation.GAPIProviderHelper.CreateUIElementInfo(frameworkElement, frameworkElement.GetDisplayText()));
                        }
                        else
                        {
                            RemoveUIElementInfo(element);
                        }
                    });


                    // Handlers are attached only the first time an element is seen, so an element
                    // hidden and shown again keeps a single handler pair.
                    if (!ElementInfos.ContainsKey(element))
                    {
                        // A null entry records that the element has been seen before any info
                        // exists for it.
                        ElementInfos[element] = null;
                        frameworkElement.IsEnabledChanged += createElementInfo;
                        frameworkElement.IsVisibleChanged += createElementInfo;
                    }

                    // Applies the current state at once, because the change events only fire on
                    // later changes.
                    createElementInfo(element, default(System.Windows.DependencyPropertyChangedEventArgs));
                });
            }
            else if (element is System.Windows.FrameworkContentElement)
            {
                var frameworkContentElement = element as System.Windows.FrameworkContentElement;
                frameworkContentElement.AddLoadedEventHandler(() =>
                {
                    System.Windows.DependencyPropertyChangedEventHandler createElementInfo = null;
                    // A content element has no IsVisible, so visibility is taken from its parent
                    // FrameworkElement; without such a parent nothing is registered.
                    var parent = frameworkContentElement.Parent as System.Windows.FrameworkElement;
                    if (parent != null)
                    {
                        if (createElementInfo == null)
                        {
                            createElementInfo = (a, b) =>
                            {
                                if (parent.IsVisible && frameworkContentElement.IsEnabled)
                                {
                                    AddUIElementInfo(element, PelviMex.GAPI.Presentation.GAPIProviderHelper.CreateUIElementInfo(frameworkContentElement));
                                }
                                else
                                {
                                    RemoveUIElementInfo(element);
                                }
                            };
                        }

                        if (!ElementInfos.ContainsKey(element))
                        {
                            ElementInfos[element] = null;
                            // Visibility is followed on the parent, and the enabled state on the
                            // element itself.
                            parent.IsVisibleChanged += createElementInfo;
                            frameworkContentElement.IsEnabledChanged += createElementInfo;
                        }

                        // First evaluation, made right after the handlers are attached.
                        createElementInfo(parent, default(System.Windows.DependencyPropertyChangedEventArgs));
                    }
                });
            }
        }

        private static bool AlreadyRegistered(object element)
        {
            // Tells a registered element apart from one that is tracked but currently hidden or
            // disabled (null value).
            return ElementInfos.ContainsKey(element) && (ElementInfos[element] != null);
        }

        private static void RemoveUIElementInfo(object element)
        {
            if (AlreadyRegistered(element))
            {
                RevokeRegisteredElement(ElementInfos[element]);
                // The key is kept with a null value so that handlers are not attached again on the
                // next load.
                ElementInfos[element] = null;
            }
        }

        private static void AddUIElementInfo(object element, IUIElementInfo2 elementInfo)
        {
            // Captured before the entry is overwritten, since afterwards the check would always
            // see a non-null info.
            bool alreadyRegistered = AlreadyRegistered(element);
            ElementInfos[element] = elementInfo; // UpdateRegisteredElements doesn't register the element if it has not been registered yet, so do it here if necessary.
            RegisterElement(ElementInfos[element]); // Does nothing if it is already registered.
            if (alreadyRegistered)
            {
                // A new info replacing one that is already registered is also pushed as an update.
                UpdateRegisteredElements(new List<IUIElementInfo2>{ElementInfos[element]});
            }
        }

        public static void UpdateRegisteredElements()
        {
            // Keys are copied to a list so that writes to ElementInfos made while re-registering
            // cannot disturb the enumeration.
            List<object> keys = ElementInfos.Keys.ToList();

            foreach (object key in keys)
            {
                RegisterElement(key);
            }

            // Null entries are filtered out, so only infos that are currently registered are sent.
            Core.Instance.GAPIProvider.UpdateRegisteredElements(ElementInfos.Values.Where(ei => ei != null));
        }
	}
}
