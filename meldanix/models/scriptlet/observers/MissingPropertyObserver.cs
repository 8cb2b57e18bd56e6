/*
 * Forwards property additions to one optional delegate, and only while scriptlet evaluations are
 * enabled. The constructor only stores the device and registers the observer nowhere.
 * Unregistering goes through the Unregisterable interface to asapicsharp. The observer key is
 * built from the device guid alone.
 */
using asapi;
using meldanix.models.scriptlet.external;
using meldanix.models.scriptlet.observers.detail;

namespace meldanix.models.scriptlet.observers
{
    /// <summary>
    /// Observer that checks to see if a property is added
    /// </summary>
    public class MissingPropertyObserver : asapi.PropertyObserver, Unregisterable, KeyedObserver
    {
        private PropertyAddedDelegate onAdded_;
        private Device device_;

        public MissingPropertyObserver(Device device)
        {
            device_ = device;
        }
     
        /// <summary>
        /// This replaces any earlier delegate rather than adding to it, so only the last one set is
        /// called.
        /// </summary>
        public void AddDelegate(PropertyAddedDelegate onAdded)
        {
            onAdded_ = onAdded;
        }

        /// <summary>
        /// The device argument is passed on as received. The handler does not compare it with
        /// device_.
        /// </summary>
        public override void handleNewProperty(Device device, DeviceProperty property)
        {
            if (onAdded_ != null && ScriptletController.AreScriptletEvaluationsEnabled())
                onAdded_(device, property);
        }

        public override void handlePropertyAboutToBeChanged(Device device, DeviceProperty property, DeviceProperty newProperty)
        {

        }

        public override void handlePropertyAboutToBeRemoved(Device device, DeviceProperty property)
        {
            
        }

        /// <summary>
        /// This is an explicit interface implementation, so a caller must hold an Unregisterable
        /// reference to call it.
        /// </summary>
        void Unregisterable.unregister()
        {
            asapicsharp.unRegisterPropertyObserver(this);
        }

        public ObserverKey ObserverKey
        {
            get
            {
                // Only the device guid goes into the key, so two instances watching the same
                // device produce keys that compare as equal.
                return new ObserverKey(this, device_.guid());
            }
        }
    }
}
