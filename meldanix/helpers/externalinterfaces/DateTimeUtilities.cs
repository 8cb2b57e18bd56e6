/*
 * Converts asapi.DateTime values into System.DateTime by adding their Unix timestamp, in seconds,
 * to a UTC origin at 1970-01-01, and formats values as unpadded year-month-day text.
 * ToSystemDateTime and ConvertGmtToLocalTime end in local time, while ConvertToSystemTime leaves
 * the result in UTC.
 */
using System;
using asapi;

namespace meldanix.helpers.externalinterfaces
{
	public class DateTimeUtilities
	{
		public static System.DateTime ToSystemDateTime(asapi.DateTime asapiDateTime)
		{
			System.DateTime dateTime = new System.DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
			dateTime = dateTime.AddSeconds(asapiDateTime.getUnixTimeStamp());
			return dateTime.ToLocalTime();
		}
		public static string ToUnlocalizedDateTime( asapi.DateTime asapiDateTime)
		{		
			// ConvertToSystemTime applies no local shift, so the string from this overload shows
			// UTC clock time.
			System.DateTime dateTime = ConvertToSystemTime(asapiDateTime);
			return ToUnlocalizedDateTime(dateTime);
		}
		public static string ToUnlocalizedDateTime( System.DateTime time )
		{
			// Fields are not zero padded: 09:07:03 on day 5 of month 3 comes out as "3-5 9:7:3"
			// after the year and a dash.
			return string.Format("{0}-{1}-{2} {3}:{4}:{5}", time.Year,
				time.Month, time.Day, time.Hour, time.Minute, time.Second);
		}
		public static System.DateTime ConvertToSystemTime(asapi.DateTime time)
		{
			System.DateTime origin = new System.DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
			origin = origin.AddSeconds(time.getUnixTimeStamp());
			return origin;
		}
		public static System.DateTime ConvertGmtToLocalTime(asapi.DateTime gmt)
		{
			System.DateTime systemGmtTime = ConvertToSystemTime( gmt );
			System.TimeZone currentTimeZone = System.TimeZone.CurrentTimeZone;
			System.DateTime theTime = currentTimeZone.ToLocalTime(systemGmtTime);
			return theTime;
		}
	}
}
