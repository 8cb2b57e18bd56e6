using System.Collections.Generic;
using System.Globalization;
using meldanix.helpers.externalinterfaces;
using meldanix.models.scriptlet;

namespace meldanix.models.properties
{
	/// <summary>
	/// The settings of the downloaded content (news, offers, critical messages): whether the
	/// product shows it at all (TELRIVO_GLOBAL_DISPLAY_CONTENT), the country it is chosen for
	/// (TELRIVO_COUNTRY, a locale id, 1033 until chosen) and how many days a dismissed critical
	/// message stays away (TELRIVO_CRITICAL_MESSAGE_DISMISS_DAYS). Downloaded content is shown only
	/// while the user allows internet access.
	/// </summary>
	public class TelrivoSettings : TelrivoSettingsInterface
	{
		public const int DEFAULT_COUNTRY = 1033;

		private static readonly Setting GLOBAL_DISPLAY_CONTENT = new Setting( "TELRIVO_GLOBAL_DISPLAY_CONTENT" );
		private static readonly Setting COUNTRY = new Setting( "TELRIVO_COUNTRY" );
		private static readonly Setting CRITICAL_MESSAGE_DISMISS_DAYS = new Setting( "TELRIVO_CRITICAL_MESSAGE_DISMISS_DAYS" );

		private static readonly TelrivoSettings instance_ = new TelrivoSettings();

		private readonly List<ExecuteOperationDelegate> countryObservers_ = new List<ExecuteOperationDelegate>();

		public static TelrivoSettings Get
		{
			get { return instance_; }
		}

		public bool GlobalDisplayContent
		{
			get { return GLOBAL_DISPLAY_CONTENT.BoolValue; }
		}

		public int Country
		{
			get { return COUNTRY.StringValue == null ? DEFAULT_COUNTRY : COUNTRY.IntValue; }
			set
			{
				bool changed = value != Country;
				COUNTRY.StringValue = value.ToString( CultureInfo.InvariantCulture );
				if ( changed )
				{
					List<ExecuteOperationDelegate> observers;
					lock ( countryObservers_ )
					{
						observers = new List<ExecuteOperationDelegate>( countryObservers_ );
					}
					foreach ( ExecuteOperationDelegate onChange in observers )
					{
						onChange();
					}
				}
			}
		}

		/// <summary>
		/// The country's English name.
		/// </summary>
		public string CountryString
		{
			get { return new RegionInfo( Country ).EnglishName; }
		}

		/// <summary>
		/// The country's name in the user's language, as the settings pane lists it.
		/// </summary>
		public string LocalizedCountryString
		{
			get { return new RegionInfo( Country ).DisplayName; }
		}

		public int CriticalMessageDismissDays
		{
			get { return CRITICAL_MESSAGE_DISMISS_DAYS.IntValue; }
		}

		/// <summary>
		/// The user has chosen whether the program may use the internet.
		/// </summary>
		public bool AllowSettingHasBeenSet
		{
			get { return InternetAccess.HasBeenChosen; }
		}

		public void RegisterCountryChangedObserver( ExecuteOperationDelegate onChange )
		{
			lock ( countryObservers_ )
			{
				countryObservers_.Add( onChange );
			}
		}

		/// <summary>
		/// A scriptlet of downloaded content is shown only while the product shows downloaded
		/// content and the user allows internet access; every other scriptlet is.
		/// </summary>
		public bool ShouldBeDisplayed( object scriptlet )
		{
			Scriptlet shown = scriptlet as Scriptlet;
			if ( shown == null || shown.Category == null || !shown.Category.IsDownloadedContent )
			{
				return true;
			}
			return GlobalDisplayContent && InternetAccess.IsAllowed;
		}
	}
}
