using asapi;
using meldanix.models.properties;
using meldanix.views.custom.controls;

namespace meldanix.controllers.actions.utility
{
	/// <summary>
	/// The machine's warranty: its end date is the engine's WarrantyEndDate property of the
	/// system, which the engine looks up online, so only while the user allows the internet.
	/// </summary>
	public static class WarrantyUtil
	{
		private static string endDate_;

		/// <summary>
		/// The end date read last, or null before one is read.
		/// </summary>
		public static string EndDate
		{
			get { return endDate_; }
		}

		public static bool WarrantyRequestAllowed()
		{
			return InternetAccess.IsAllowed;
		}

		/// <summary>
		/// The end date (year-month-day); "NO_INTERNET" when the internet is not allowed, "" when
		/// the engine has no date.
		/// </summary>
		public static string GetWarranty()
		{
			if ( !WarrantyRequestAllowed() )
			{
				return "NO_INTERNET";
			}
			string date = UtilSysinfoProperty.GetProperty( DeviceCapability.System(), "WarrantyEndDate" );
			if ( date != "" )
			{
				endDate_ = date;
			}
			return date;
		}

		/// <summary>
		/// The address that looks up the warranty of the product and serial number
		/// (warranty.lookup.url, with {product} and {serial}).
		/// </summary>
		public static object GetWarrantyLink( string product, string serial )
		{
			return MeldanixLocalization.GetString( "warranty.lookup.url", new Params( "product", product, "serial", serial ) );
		}
	}
}
