using asapi;
using meldanix.helpers.externalinterfaces;
using meldanix.models.scriptlet.external;

namespace meldanix.models.scriptlet.observers
{
    /// <summary>
    /// Observer to listen for changes to a device
    /// </summary>
    internal class DeviceObserver : asapi.DeviceObserver, Unregisterable, KeyedObserver
    {
        private Device device_;
        private ExecuteOperationDelegate resetFunction_;
        /// <summary>
        /// Construct an observer that will be called when a device is removed
        /// </summary>
        /// <param name="d">Device to be observed</param>
        /// <param name="resetFunction">Function to be called when the device has been removed</param>
        public DeviceObserver(Device d, ExecuteOperationDelegate resetFunction)
        {
            device_ = d;
            resetFunction_ = resetFunction;
            // Registration happens in the constructor, so the device starts holding this observer
            // as soon as it is built.
            d.registerObserver(this);
        }

        public override void handleDeviceAboutToBeRemoved(Device device)
        {
            
        }

        public override void handleDevicePropertyChanged(Device device, string propertyKey)
        {
           
        }

        /// <summary>
        /// Handler to notifiy that the device had been removed.
        /// The observer will see if it needs to refresh the script
        /// </summary>
        /// <param name="device">Device that has been removed</param>
        public override void handleDeviceRemoved(Device device)
        {
            // While evaluations are disabled a removal is ignored and the observer stays
            // registered.
            if (ScriptletController.AreScriptletEvaluationsEnabled())
            {
                // Unregistering before the reset keeps a second removal notice from running the
                // reset again.
                unregister();
                resetFunction_();
            }
        }

        public override void handleNewProperty(Device device, DeviceProperty property)
        {
            
        }

        public override void handlePropertyAboutToBeChanged(Device device, DeviceProperty property, DeviceProperty newProperty)
        {
           
        }

        public override void handlePropertyAboutToBeRemoved(Device device, DeviceProperty property)
        {
           
        }

        public override void handlePropertyChanged(Device device, DeviceProperty newProperty)
        {
            
        }

        public void unregister()
        {
            device_.unRegisterObserver(this);
        }

        public ObserverKey ObserverKey
        {
            get
            {
                // A new key is built on every read; equality comes from CompareTo, not from
                // reference identity.
                return new ObserverKey(this,device_.guid());
            }
        }
    }
}
