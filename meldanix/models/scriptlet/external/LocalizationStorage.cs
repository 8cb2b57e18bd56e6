using meldanix.helpers.externalinterfaces;

namespace meldanix.models.scriptlet.external
{
    /// <summary>
    /// The localization the scriptlets read their strings and settings through ("scriptlets" and
    /// "cui" resources). The start sets it.
    /// </summary>
    public class LocalizationStorage
    {
        private static ILocalizationInternal instance_;

        public static ILocalizationInternal Instance
        {
            get { return instance_; }
        }

        public static void Set(ILocalizationInternal i)
        {
            instance_ = i;
        }
    }
}
