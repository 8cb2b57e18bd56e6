using System.Collections.Generic;
using meldanix.helpers.externalinterfaces;

namespace meldanix.models.scriptlet.views
{
    //Delegate used to respond to views raising an event
    public delegate void ViewEventDelegate(string scriptletName, string eventArg);

    // Used to validate that a class can handle fire and respond to view events
    // - IntrnalScriptletView uses it to call the HtmlArg3 method, f.k.a. eval.
    // - RemoteView uses it to propagate view events to remote system via RPC
    internal interface ViewEventHandler
    {
        /// <summary>
        /// Fires the named event for one scriptlet; handlers registered under that name get the
        /// scriptlet name and argument.
        /// </summary>
        void TriggerViewEvent(string scriptletName, string eventName, string eventArg);

        /// <summary>
        /// Registers a handler per event name.
        /// </summary>
        void RegisterViewEventDelegate(string eventName, ViewEventDelegate onEvent);
    }

    /// <summary>
    /// A view that shows several scriptlets in one browser, each known by name.
    /// </summary>
    public interface ScriptletView : ScriptletDisplayer
    {
        /// <summary>
        /// Adds the scriptlet to this view and shows it.
        /// </summary>
        void DisplayScriptlet(ViewableScriptlet scriptlet);

        /// <summary>
        /// Applies one style to every scriptlet in the view.
        /// </summary>
        void ResizeAllScriptlets(DisplayStyle newStyle);

        /// <summary>
        /// Style by scriptlet name; SetStyle changes one scriptlet only.
        /// </summary>
        DisplayStyle GetStyle(string scriptletName);

        void SetStyle(string scriptletName, DisplayStyle style);

        /// <summary>
        /// Answers browser attribute queries, such as size and scaling, by name.
        /// </summary>
        string GetBrowserAttribute(string name);

        // Used by a callee to query about the state of the bareback scriptlet with the specific name.
        ScriptletController GetController(string name);

        // Used to return a specific scriptlet in the context of this view.
        ViewableScriptlet GetScriptlet(string name);

        // This method returns a list of scriptlets this view is dealing with.
        List<ViewableScriptlet> Scriptlets { get; }
    }
}
