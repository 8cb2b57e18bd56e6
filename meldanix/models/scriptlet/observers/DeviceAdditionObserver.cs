/*
 * Registers itself with the engine on construction and checks each added device against every
 * capability in Capabilities. It calls onAdded, with no arguments, only when all of them match and
 * scriptlet evaluations are enabled.
 */
using System.Collections.Generic;
using asapi;
using meldanix.helpers.externalinterfaces;

namespace meldanix.models.scriptlet.observers
{
    /// <summary>
    /// Calls back when the engine adds a device that has all of the given capabilities.
    /// </summary>
    public class DeviceAdditionObserver : asapi.EnumerationObserver
    {
        private ExecuteOperationDelegate onAdded_;

        public DeviceAdditionObserver(List<DeviceCapability> capabilities, ExecuteOperationDelegate onAdded)
        {
            // Fields are set before registration so that an event arriving at once finds them.
            Capabilities = capabilities;
            onAdded_ = onAdded;
            asapicsharp.registerEnumerationObserver(this);
        }

        public List<DeviceCapability> Capabilities { get; private set; }

        public override void handleNewDevice(Device device)
        {
            if (!ScriptletController.AreScriptletEvaluationsEnabled())
            {
                return;
            }
            // A single missing capability stops the check; an empty list lets every added device
            // through.
            foreach (DeviceCapability capability in Capabilities)
            {
                if (!device.capabilities().isCapable(capability))
                {
                    return;
                }
            }
            onAdded_();
        }
    }
}
