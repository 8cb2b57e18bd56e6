/*
 * Passes the engine's device enumeration events to three callbacks given at construction. An
 * addition goes to onAdded only while scriptlet evaluations are enabled, and the device is not
 * passed with it; both removal events go out with the device every time. The observer registers
 * itself with the engine when it is built.
 */
using System;
using meldanix.helpers.externalinterfaces;

namespace meldanix.models.scriptlet.customproperties.ActionableItems
{
    /// <summary>
    /// Watches the engine for devices coming and going: onAdded when a device is added,
    /// onAboutToBeRemoved and onRemoved around a device's removal.
    /// </summary>
    public class AddDeviceObserver : asapi.EnumerationObserver
    {
        private ExecuteOperationDelegate onAdded_;
        private Action<asapi.Device> onAboutToBeRemoved_;
        private Action<asapi.Device> onRemoved_;

        public AddDeviceObserver(ExecuteOperationDelegate onAdded, Action<asapi.Device> onAboutToBeRemoved, Action<asapi.Device> onRemoved)
        {
            onAdded_ = onAdded;
            onAboutToBeRemoved_ = onAboutToBeRemoved;
            onRemoved_ = onRemoved;
            // Registered last, so all three callbacks are set before any event can arrive.
            asapi.asapicsharp.registerEnumerationObserver(this);
        }

        public override void handleNewDevice(asapi.Device device)
        {
            if (ScriptletController.AreScriptletEvaluationsEnabled())
            {
                onAdded_();
            }
        }

        public override void handleDeviceAboutToBeRemoved(asapi.Device device)
        {
            onAboutToBeRemoved_(device);
        }

        public override void handleDeviceRemoved(asapi.Device device)
        {
            onRemoved_(device);
        }
    }
}
