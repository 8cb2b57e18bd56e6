/*
 * Contract for a named group that returns an element info, given action sequences that bring it
 * into view.
 */
using System;
using System.Collections.Generic;

using PelviMex.Actions;
using PelviMex.View;

namespace PelviMex.GAPI
{
    public interface IElementInfoGroupContainer
    {
        IUIElementInfo2 GetGAPIProviderElementInfo(List<List<IAction>> actionSequencesToBringIntoView);
        String ElementInfoGroupName { get; }
    }
}
