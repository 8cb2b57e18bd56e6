using System.Globalization;
using meldanix.helpers.externalinterfaces;
using meldanix.models.properties;

namespace PelviMex.Utilities.Localization
{
	/// <summary>
	/// The add-ons' text and settings (Core.Instance.Localization), from the program's strings:
	/// an alternate setting is a key of the alternate bundle of that name, as a string is.
	/// </summary>
	public class AddOnLocalization : ILocalizationInternal
	{
		public AddOnLocalization()
		{
			Language = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
		}

		public string Language { get; set; }

		public string GetString(string key)
		{
			return MeldanixLocalization.GetString(key);
		}

		public string GetAlternateString(string bundle, string key)
		{
			return MeldanixLocalization.GetAlternateString(bundle, key);
		}

		public string GetAlternateSetting(string bundle, string key)
		{
			return MeldanixLocalization.GetAlternateString(bundle, key);
		}
	}
}
