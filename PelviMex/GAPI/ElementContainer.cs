/*
 * Collects IUIElementInfo2 objects in named groups and pushes them to GAPIProvider.
 * InitializeElementInfos discards every group, recreates the "" group and runs the supplied
 * callback, which fills the container through the Add methods. InitAndRegisterElementInfos then
 * registers the flattened list, UpdateElementInfos sends it as an update, and RevokeElementInfos
 * revokes it and clears the state. The Add and Remove methods need an initialized container,
 * because otherwise the dictionary is null and they throw.
 */
using System.Collections.Generic;
using PelviMex.View;

namespace PelviMex.GAPI
{
    /// <summary>
    /// Callback that refills the container after its groups have been reset.
    /// </summary>
    public delegate void AddElementInfos();

    /// <summary>
    /// Container for IUIElementInfo2 objects.
    /// </summary>
    public class ElementContainer
    {
        /// <summary>
        /// Null until the first initialization and again after a revoke; ElementInfosAreRegistered
        /// reports exactly this.
        /// </summary>
        Dictionary<string, List<IUIElementInfo2>> elementInfosByGroupName;
        /// <summary>
        /// Set by the first registration and never cleared, not even by RevokeElementInfos.
        /// </summary>
        bool registeredOnce = false;

        AddElementInfos addElementInfos;

        #region Constructors

        public ElementContainer(IElementInfoProvider addElementInfos)
        {
            // Wrapped in a lambda so the provider's method runs at each initialization rather than
            // now.
            this.addElementInfos = () => addElementInfos.DerivedAddElementInfos();
        }

        public ElementContainer(AddElementInfos addElementInfos)
        {
            this.addElementInfos = addElementInfos;
        }

        #endregion //Constructors
        
        public bool ElementInfosAreRegistered
        {
            get { return elementInfosByGroupName != null; }
        }
        
        public void ReregisterElementInfos()
        {
            // Does nothing until InitAndRegisterElementInfos has run at least once.
            if (registeredOnce)
            {
                InitAndRegisterElementInfos();
            }
        }

        /// <summary>
        /// Unlike ReregisterElementInfos, this is intended to be called when UI elements are created or destroyed, and doesn't need to recreate elements in the unmanaged registry.
        /// </summary>
        public void UpdateElementInfos()
        {
            InitializeElementInfos();

            GAPIProvider.UpdateRegisteredElements(ElementInfos);
        }

        public void InitializeElementInfos()
        {
            // Replaces the dictionary instead of clearing it, so infos added earlier are dropped
            // before the callback adds them again.
            elementInfosByGroupName = new Dictionary<string, List<IUIElementInfo2>>();
            elementInfosByGroupName[""] = new List<IUIElementInfo2>();
            // Runs after the "" group exists, because the callback's AddElementInfo calls write to
            // that group.
            addElementInfos();
        }

        public void InitAndRegisterElementInfos()
        {
            InitializeElementInfos();
            GAPIProvider.RegisterElements(ElementInfos);
            registeredOnce = true;
        }

        public void RevokeElementInfos()
        {
            // The null check makes a second revoke a no-op.
            if (elementInfosByGroupName != null)
            {
                GAPIProvider.RevokeRegisteredElements(ElementInfos);
                elementInfosByGroupName = null;
            }
        }

        #region Accessors

        /// <summary>
        /// Builds a new flat list on every read, in the dictionary's enumeration order; it throws
        /// if the container is not initialized.
        /// </summary>
        public List<IUIElementInfo2> ElementInfos
        {
            get 
            {
                List<IUIElementInfo2> elementInfos = new List<IUIElementInfo2>();
                foreach (List<IUIElementInfo2> elemInfoList in elementInfosByGroupName.Values)
                {
                    elementInfos.AddRange(elemInfoList);
                }

                return elementInfos; 
            }
        }

        #endregion

        #region Add/Revoke Elements

        public void AddElementInfo(IUIElementInfo2 elemInfo)
        {
            elementInfosByGroupName[""].Add(elemInfo);
        }

        public void AddElementInfos(List<IUIElementInfo2> elementInfosToAdd)
        {
            elementInfosByGroupName[""].AddRange(elementInfosToAdd);
        }

        public void RemoveElementInfos(List<IUIElementInfo2> elementInfosToRemove)
        {
            foreach (IUIElementInfo2 elementInfo in elementInfosToRemove)
            {
                elementInfosByGroupName[""].Remove(elementInfo);
            }

            // The given infos are revoked even if they were not in the "" group, because
            // List.Remove just returns false for a missing item.
            GAPIProvider.RevokeRegisteredElements(elementInfosToRemove);
        }

        public void AddElementInfosToGroup(string groupName, List<IUIElementInfo2> elementInfosToAdd)
        {
            if (elementInfosByGroupName.ContainsKey(groupName))
            {
                elementInfosByGroupName[groupName].AddRange(elementInfosToAdd);
            }
            else
            {
                // Copies the incoming list, so later changes to the caller's list do not reach the
                // group.
                elementInfosByGroupName[groupName] = new List<IUIElementInfo2>(elementInfosToAdd);
            }
        }

        public void RemoveElementInfosFromGroup(string groupName, List<IUIElementInfo2> elementInfosToRemove)
        {
            foreach (IUIElementInfo2 elementInfo in elementInfosToRemove)
            {
                // Throws KeyNotFoundException if the group does not exist.
                elementInfosByGroupName[groupName].Remove(elementInfo);
            }

            GAPIProvider.RevokeRegisteredElements(elementInfosToRemove);

            // An emptied group is dropped, so a later AddElementInfosToGroup starts it again from
            // scratch.
            if (elementInfosByGroupName[groupName].Count == 0)
            {
                elementInfosByGroupName.Remove(groupName);
            }
        }

        public void RemoveElementInfoGroup(string groupName)
        {
            // A missing group is ignored; revoking happens before removal so that the list is
            // still reachable.
            if (elementInfosByGroupName.ContainsKey(groupName))
            {
                GAPIProvider.RevokeRegisteredElements(elementInfosByGroupName[groupName]);
                elementInfosByGroupName.Remove(groupName);
            }
        }

        #endregion
    }
}
