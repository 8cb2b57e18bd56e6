/*
 * Declares a contract that returns a UIElementInfo from lists of action sequences and exposes a
 * group name.
 */
using System;
using System.Collections.Generic;

namespace PelviMex.GAPI
{
    using PelviMex.GAPIProvider;
    using PelviMex.Actions;

    public interface IElementInfoGroupContainer
    {

        UIElementInfo GetGAPIProviderElementInfo(List<List<IAction>> actionSequencesToBringIntoView);
        String ElementInfoGroupName { get; }
    }
}
