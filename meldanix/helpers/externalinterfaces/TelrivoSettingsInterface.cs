/*
 * Combines a per-scriptlet display check, read-only settings flags and country values, and
 * registration of a delegate for country changes.
 */
namespace meldanix.helpers.externalinterfaces
{
    public interface TelrivoSettingsInterface
    {
        bool ShouldBeDisplayed(object scriptlet);
        bool AllowSettingHasBeenSet { get; }
        bool GlobalDisplayContent { get; }
        int Country { get; }
        string CountryString { get; }
        string LocalizedCountryString { get; }
        void RegisterCountryChangedObserver(ExecuteOperationDelegate onChange);
    }
}
