/*
 * Registers a security add-on with a priority and label, and marks its status NotAvailable once
 * loading finishes. It can also collect adapters from the "NetworkCard" device section, keeping
 * either wired or wireless ones, and copy each adapter's reported properties into a NetworkCard
 * snapshot. The callback passed to Accumulate adds to a list captured from the enclosing method,
 * so results come back through that shared list rather than a return value from Accumulate.
 */
namespace PelviMex.AddOns.Categories.Security
{
    using System.Collections.Generic;
    using PelviMex.AddOn;
    using PelviMex.SystemInformation;
    using PelviMex.Utilities;
    using PelviMex.Utilities.AddOn;
    using PelviMex.Utilities.Localization;

    /// <summary>
    /// based on the Network addon
    /// </summary>
    [LogicalCategories(typeof(LogicalCategory<SecurityCategoryType>))]
    [Singleton]
    internal class NetworkAddOn : SingletonActionItemBase
    {
        /// <summary>
        /// Device section name passed to Accumulate when gathering adapter properties.
        /// </summary>
        private const string SectionName = "NetworkCard";

        /// <summary>
        /// Initializes a new instance of the NetworkAddOn class
        /// </summary>
        public NetworkAddOn()
        {
            this.Priority = 6.0078512356080775;
            this.Label = "Network";
        }

        /// <summary>
        /// The Dependencies attribute names SystemInformationGathered, but the body reads no device
        /// data.
        /// </summary>
        [Dependencies(typeof(SystemInformationGathered))]
        public override void OnAfterLoaded()
        {
            // Status is NotAvailable on every load, whatever adapters GetNetworkCards would
            // report.
            this.Status = ActionItemStatus.NotAvailable;
        }

        private List<NetworkCard> GetNetworkCards(bool wireless)
        {
            // Filled by the callback below through the closure, so it must exist before Accumulate
            // runs.
            List<NetworkCard> cards = new List<NetworkCard>();

            IDevices devices = Core.Instance.SystemInformation.Devices;

            DeviceAccumulatorCallback deviceAccumulatorCallback = (properties) =>
            {
                //// Wired vs Wireless
                bool? res = properties.GetBoolValue("WirelessLAN");
                // A missing WirelessLAN value counts as wired: with wireless=false and res=null
                // the card is kept, with wireless=true and res=null it is dropped.
                if (res == wireless || (res == null && !wireless))
                {
                    // Each matching property set becomes one card; no de-duplication is done.
                    cards.Add(new NetworkCard(properties));
                }
            };

            // List of properties that we need to calculate the status of this ActionItem
            List<string> deviceProperties = new List<string>
            {
                "Description", "AdapterConnectionStatus", 
                "WirelessLAN","Gateway", 
                "RadioHardwareEnabled","RadioSoftwareEnabled",
                "SSID","ConnectedToInternet",
                "WirelessSecurity","WirelessEncryption"
            };

            // "DeviceEnabled" goes in its own list, separate from the ten property names, yet
            // NetworkCard still reads it from the same property set.
            devices.Accumulate(SectionName, new List<string>() { "DeviceEnabled" }, deviceAccumulatorCallback, deviceProperties);

            // Empty when no device matched the wired or wireless filter.
            return cards;
        }

        /// <summary>
        /// Gets the state of a Radio.
        /// </summary>
        private bool IsRadioEnabled(NetworkCard networkCard)
        {
            // this only applies for wireless: happens when the driver report the value
            // and the SW and HW enabled indicators
            return networkCard.Wireless != true
                   || (networkCard.RadioHardwareEnabled != null && networkCard.RadioHardwareEnabled == true
                       && networkCard.RadioSoftwareEnabled != null && (bool)networkCard.RadioSoftwareEnabled == true);
        }

        /// <summary>
        /// Read-only snapshot of one adapter; the private setters are only assigned in the
        /// constructor.
        /// </summary>
        private class NetworkCard
        {
            internal string Name { get; private set; }

            internal bool? Connected { get; private set; }

            /// <summary>
            /// Nullable because GetBoolValue returns bool?; IsRadioEnabled treats a null Wireless
            /// as not wireless, so the radio check passes.
            /// </summary>
            internal bool? Wireless { get; private set; }

            internal string Gateway { get; private set; }

            /// <summary>
            /// IsRadioEnabled needs both radio flags to be non-null and true for a wireless card.
            /// </summary>
            internal bool? RadioHardwareEnabled { get; private set; }

            internal bool? RadioSoftwareEnabled { get; private set; }

            internal string SSID { get; private set; }

            internal bool? ConnectedToInternet { get; private set; }

            internal bool? Enabled { get; private set; }

            internal string Security { get; private set; }

            internal string Encryption { get; private set; }

            /// <summary>
            /// Copies one value per property name, so each field mirrors exactly one key from the
            /// accumulated set.
            /// </summary>
            internal NetworkCard(IProperties properties)
            {
                this.Name = properties.GetStringValue("Description");
                this.Gateway = properties.GetStringValue("Gateway");
                this.SSID = properties.GetStringValue("SSID");
                this.Security = properties.GetStringValue("WirelessSecurity");
                this.Encryption = properties.GetStringValue("WirelessEncryption");
                this.Connected = properties.GetBoolValue("AdapterConnectionStatus");
                this.Wireless = properties.GetBoolValue("WirelessLAN");
                this.RadioHardwareEnabled = properties.GetBoolValue("RadioHardwareEnabled");
                this.RadioSoftwareEnabled = properties.GetBoolValue("RadioSoftwareEnabled");
                this.ConnectedToInternet = properties.GetBoolValue("ConnectedToInternet");
                this.Enabled = properties.GetBoolValue("DeviceEnabled");
            }
        }
    }
}
