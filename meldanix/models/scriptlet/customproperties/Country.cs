/*
 * Reports the country from IP geolocation or from the application settings, and arranges for
 * onReload to be called when the value may have changed.
 */
using meldanix.helpers.externalinterfaces;
using System;
using PelviMex.DataStore;
using meldanix.models.scriptlet.external;

namespace meldanix.models.scriptlet.customproperties
{
	internal class Country
	{		 
        public static string CountryFromIP(ExecuteOperationDelegate onReload)
        {
            string country = Geolocation.CachedCountry;
            if (String.IsNullOrEmpty(country) || Geolocation.HasIpChanged)
            {
				// The cached value, possibly empty, is returned at once. The looked-up value is
				// not used here; the lookup only triggers onReload, so the caller asks again.
				Geolocation.GetCountry(delegate(string value) {
                    onReload();
                });
            }

            return country;
        }

		public static string CountryFromSettings(ExecuteOperationDelegate onReload)
        {
            TelrivoSettingsInterface settings = TelrivoSettingsStorage.Get;
            settings.RegisterCountryChangedObserver(onReload);

            return settings.CountryString;
        }

        public static string LocalizedCountryFromSettings(ExecuteOperationDelegate onReload)
        {
            TelrivoSettingsInterface settings = TelrivoSettingsStorage.Get;
            settings.RegisterCountryChangedObserver(onReload);

            return settings.LocalizedCountryString;
        }
	}
}
