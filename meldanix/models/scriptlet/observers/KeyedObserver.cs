/*
 * Exposes a key by which one observer is told apart from others.
 */
using asapi;

namespace meldanix.models.scriptlet.observers
{
    public interface KeyedObserver
    {
        ObserverKey ObserverKey
        {
            get;
        }
    }
}
