using System;
using System.Globalization;
using meldanix.models.properties;

namespace meldanix.views.windows.dialogs.carecenter
{
	/// <summary>
	/// The privacy notice of the Care Center pages.
	/// </summary>
	public static class PrivacyNotice
	{
		private static readonly Setting PRIVACY_URL = new Setting( "PRIVACY_URL" );

		/// <summary>
		/// The address of the privacy policy: PRIVACY_URL, its {language} the user's language
		/// (en-US...) and its {country} the country downloaded content is chosen for (a locale id);
		/// null when no address is set, as here.
		/// </summary>
		public static string CreatePrivacyPageUrl()
		{
			string url = PRIVACY_URL.StringValue;
			if ( String.IsNullOrEmpty( url ) )
			{
				return null;
			}
			return url.Replace( "{language}", Uri.EscapeDataString( CultureInfo.CurrentUICulture.Name ) )
				.Replace( "{country}", TelrivoSettings.Get.Country.ToString( CultureInfo.InvariantCulture ) );
		}
	}
}
