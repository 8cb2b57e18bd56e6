/*
 * Picks the engine's cached alerts that describe disabled devices and turns them into read-only
 * device records for the scriptlet layer. GetDisabledDevices builds on GetDisabledDeviceAlerts, so
 * both use the same selection rule: a driver-issue alert with at least one device-property-page
 * launcher tip. The private DisabledDevice and Tip classes hold the converted data behind the
 * IDisabledDevice and IAlertTip interfaces.
 */
using PelviMex;
using PelviMex.SystemInformation;
using PelviMex.SystemInformation.OperatingSystem;
using System.Collections.Generic;
using System;
using asapi;
using meldanix.models.scriptlet.external;
using meldanix.helpers.externalinterfaces;

namespace meldanix.models.scriptlet.customproperties
{		
	public class AlertsCacheQuery
	{
        public static List<IAlert> GetDisabledDeviceAlerts()
        {
            List<IAlert> disabledDeviceAlerts = new List<IAlert>();
            List<IAlert> allAlerts = AlertsCacheStorage.Get.EngineAlerts;
            foreach (IAlert alert in allAlerts)
            {
                // these alerts are generated when a disabled device is found
                if (alert.Alert.type().operatorEquals(AlertType.DRIVER_ISSUE()))
                {
                    foreach (asapi.Tip tip in alert.Tips)
                    {
                        // this tip is generated on a "disabled device", as opposed to any other driver issue
                        if (tip.type().operatorEquals(TipType.DEV_PROP_PAGE_LAUNCHER_TIP()))
                        {
                            disabledDeviceAlerts.Add(alert);
                            // Stops at the first matching tip, so an alert with several launcher
                            // tips is still added once.
                            break;
                        }
                    }
                }
            }

            return disabledDeviceAlerts;
        }

        public static List<IDisabledDevice> GetDisabledDevices()
        {
            List<IDisabledDevice> allDisabledDevices = new List<IDisabledDevice>();
            List<IAlert> disabledDeviceAlerts = GetDisabledDeviceAlerts();
            // The index is the position in the filtered list, not in all alerts: with cached
            // alerts [X, A, B] where only A and B qualify, A gets 0 and B gets 1.
            for (int currentAlertpos = 0; currentAlertpos < disabledDeviceAlerts.Count; ++currentAlertpos)
            {
                DisabledDevice newDevice = new DisabledDevice(currentAlertpos, disabledDeviceAlerts[currentAlertpos].Title);

                // Every tip of the alert is copied in order, not only the launcher tip; any other
                // tip type becomes AlertTipType.Undefined.
                foreach (asapi.Tip t in disabledDeviceAlerts[currentAlertpos].Tips)
                {
                    newDevice.Tips.Add(new Tip(t.text(), t.extended_text(),
                        t.type().operatorEquals(TipType.DEV_PROP_PAGE_LAUNCHER_TIP()) ? AlertTipType.DevPropPageLauncher : AlertTipType.Undefined));
                }

                allDisabledDevices.Add(newDevice);
            }

            return allDisabledDevices;
        }

        /// <summary>
        /// All values are set in the constructor; Tips starts empty and GetDisabledDevices fills
        /// it.
        /// </summary>
        private class DisabledDevice : IDisabledDevice
        {
            internal DisabledDevice(int index, string title)
            {
                Tips = new List<IAlertTip>();
                Index = index;
                Label = title;
            }

            public int Index { get; private set; }
            public string Label { get; private set; }
            public List<IAlertTip> Tips { get; private set; }
        }

        private class Tip : IAlertTip
        {
            internal Tip(string actionName, string actionText, AlertTipType type)
            {
                ActionName = actionName;
                ActionText = actionText;
                Type = type;
            }

            public string ActionName { get; private set; }
            public string ActionText { get; private set; }
            public AlertTipType Type { get; private set; }
        }
    }
}
