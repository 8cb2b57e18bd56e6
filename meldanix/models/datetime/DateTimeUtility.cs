using System;

namespace meldanix.models.datetime
{
	/// <summary>
	/// Converts between the engine's times (seconds since 1970, UTC) and the local times the
	/// program shows.
	/// </summary>
	public static class DateTimeUtility
	{
		private static readonly System.DateTime epoch = new System.DateTime( 1970, 1, 1, 0, 0, 0, DateTimeKind.Utc );

		public static System.DateTime ToSystemDateTime( asapi.DateTime time )
		{
			return epoch.AddSeconds( time.getUnixTimeStamp() ).ToLocalTime();
		}

		/// <summary>
		/// The local date of an engine time, as the user's short date.
		/// </summary>
		public static string ToSystemDate( asapi.DateTime time )
		{
			return ToSystemDateTime( time ).ToShortDateString();
		}

		/// <summary>
		/// A local (or unspecified, read as local) time as an engine time.
		/// </summary>
		public static asapi.DateTime ToAsapiDateTime( System.DateTime time )
		{
			return new asapi.DateTime( (int)( time.ToUniversalTime() - epoch ).TotalSeconds );
		}
	}
}
