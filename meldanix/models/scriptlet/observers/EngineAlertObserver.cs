/*
 * Registers itself with asapicsharp as an enumeration observer when constructed. It runs a single
 * callback whenever an alert is reported or removed, but only while ScriptletController reports
 * that scriptlet evaluations are enabled. Every other enumeration event is ignored. Dispose, which
 * is reachable only through an IDisposable reference, unregisters it.
 */
using asapi;
using System;
using meldanix.helpers.externalinterfaces;
using meldanix.models.scriptlet.external;

namespace meldanix.models.scriptlet.observers
{
    /// <summary>
    /// Observer that listens for changes in the alert collection that the engine has.
    /// Changes to the alert collection mean that the collection has been parsed after the enumeration of
    /// tests has taken place.
    /// </summary>
    internal class EngineAlertObserver : EnumerationObserver, IDisposable
    {
        /// <summary>
        /// Shared by both alert handlers. It takes no arguments, so the callback cannot tell which
        /// alert triggered it or whether the alert was added or removed.
        /// </summary>
        private ExecuteOperationDelegate callback_;

        public EngineAlertObserver(ExecuteOperationDelegate callback)
        {
            callback_ = callback;
            // Each instance is registered here. Only Dispose unregisters it, so every constructed
            // observer needs a matching Dispose.
            asapicsharp.registerEnumerationObserver(this);
        }

        /// <summary>
        /// The enabled check is made for each event. Alerts that arrive while evaluations are
        /// disabled are dropped, not queued for later.
        /// </summary>
        public override void handleAlert(Alert alert)
        {
            if (ScriptletController.AreScriptletEvaluationsEnabled())
                callback_();
        }

        public override void handleAlertAboutToBeRemoved(Alert alert)
        {
            
        }

        /// <summary>
        /// Removal triggers the same refresh as addition, so the callback sees the alert collection
        /// after either kind of change.
        /// </summary>
        public override void handleAlertRemoved(Alert alert)
        {
            if (ScriptletController.AreScriptletEvaluationsEnabled())
                callback_();
        }

        public override void handleDeviceAboutToBeRemoved(Device device)
        {
           
        }

        public override void handleNewDevice(Device device)
        {
           
        }

        public override void handleNewProperty(Device device, DeviceProperty property)
        {
            
        }

        public override void handlePropertyAboutToBeChanged(Device device, DeviceProperty oldProperty, DeviceProperty newProperty)
        {
            
        }

        public override void handlePropertyAboutToBeRemoved(Device device, DeviceProperty property)
        {
          
        }

        public override void handlePropertyChanged(Device device, DeviceProperty newProperty)
        {
         
        }

        /// <summary>
        /// Enumeration completion and failure are not used. The refresh relies only on alerts being
        /// added or removed.
        /// </summary>
        public override void handleTestEnumerationCompleted(string module, uint testsEnumerated, double seconds)
        {
          
        }

        public override void handleTestEnumerationFailed(string module, string details, double seconds)
        {
         
        }

        public override void handleDeviceEnumerationCompleted(string module, uint devicesEnumerated, double seconds)
        {

        }

        public override void handleDeviceEnumerationFailed(string module, string details, double seconds)
        {
          
        }

        /// <summary>
        /// This is an explicit interface implementation, so a plain EngineAlertObserver reference
        /// or a using block on the interface type is needed to call it.
        /// </summary>
        void IDisposable.Dispose()
        {
            asapicsharp.unregisterEnumerationObserver(this);
        }
    }
}
