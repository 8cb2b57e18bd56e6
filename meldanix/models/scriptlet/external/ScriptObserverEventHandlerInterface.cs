using meldanix.helpers.externalinterfaces;

namespace meldanix.models.scriptlet.external
{
    //Delegate used to signal that an observer received one of the defined script state change event.
    //The arguments used to describe the event are those defined in ScriptStateChangeEventInterface.
    public delegate void ScriptObserverEventHandlerDelegate(object source, ScriptStateChangeEventInterface args);
}
