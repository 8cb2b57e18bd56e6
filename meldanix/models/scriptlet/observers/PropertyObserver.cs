using asapi;
using meldanix.models.scriptlet.observers.detail;
using meldanix.models.scriptlet.external;

namespace meldanix.models.scriptlet.observers
{
    /// <summary>
    /// Observer to react to property changes on a given device
    /// </summary>
    public class PropertyObserver : asapi.PropertyObserver, Unregisterable, KeyedObserver
    {
        private Device device_;
        private DeviceProperty property_;
        private PropertyChangedDelegate onChanged_;
        private PropertyRemovedDelegate onRemoved_;

        /// <summary>
        /// Creates a property observer with a function to execute
        /// once the property changes
        /// </summary>
        /// <param name="device">Device who's property needs to be observed</param>
        /// <param name="property">Property to observe</param>
        /// <param name="onChanged">Function to execute if the property changes</param>
        /// <param name="onRemoved">Method to call when the property has been removed</param>
        public PropertyObserver(Device device, DeviceProperty property, PropertyChangedDelegate onChanged, PropertyRemovedDelegate onRemoved)
        {
            device_ = device;
            property_ = property;
            onChanged_ = onChanged;
            onRemoved_ = onRemoved;
        }

        public override void handleNewProperty(Device device, DeviceProperty property)
        {
           
        }

        public override void handlePropertyAboutToBeChanged(Device device, DeviceProperty oldProperty, DeviceProperty newProperty)
        {
            
        }

        /// <summary>
        /// Either delegate may be null, and then that event is ignored.
        /// </summary>
        public override void handlePropertyChanged(Device device, DeviceProperty newProperty)
        {
            if (onChanged_ != null && ScriptletController.AreScriptletEvaluationsEnabled())
                onChanged_(device, newProperty);
        }

        /// <summary>
        /// Checks to see if the observer should regenerate the test results if the property
        /// is removed from the script.
        /// </summary>
        public override void handlePropertyAboutToBeRemoved(Device device, DeviceProperty property)
           
        {
            if (onRemoved_ != null && ScriptletController.AreScriptletEvaluationsEnabled())
                onRemoved_(device,property);
        }

        /// <summary>
        /// Method to remove the observers.
        /// </summary>
        public void unregister()
        {
            asapicsharp.unRegisterPropertyObserver(this);
            property_.unRegisterObserver(this);
        }

        public ObserverKey ObserverKey
        {
            get
            {
                // Keyed on the device guid plus the property key, so two observers on the same
                // property of the same device compare equal.
                return new ObserverKey(this,device_.guid(), property_.key());
            }
        }
    }
}
