using asapi;

namespace meldanix.models.scriptlet.observers.detail
{
    // Used to signal moments of processing for the reasoner.  
    public delegate void PropertyAddedDelegate(Device device, DeviceProperty newProperty);
    /// <summary>
    /// Carries the property's new state after the change.
    /// </summary>
    public delegate void PropertyChangedDelegate(Device device, DeviceProperty newProperty);
    /// <summary>
    /// Carries the property that was removed.
    /// </summary>
    public delegate void PropertyRemovedDelegate(Device device, DeviceProperty property);
}
