using meldanix.helpers.externalinterfaces;

namespace meldanix.models.scriptlet.external
{
    //Delegate used to signal that an observer received one of the defined test state change event.
    //The arguments used to describe the event are those defined in TestStateArgsInterface.
    public delegate void TestRunObserverEventHandlerDelegate(object source, TestStateArgsInterface args);
}
