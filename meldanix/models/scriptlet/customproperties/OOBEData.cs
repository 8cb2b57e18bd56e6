/*
 * Reports the creation time of oobe.txt in a cache folder under the profile directory as an ISO
 * date string, or an empty string when the file does not exist.
 */
using System.IO;

using PelviMex.Common;

using meldanix.helpers.externalinterfaces;
using meldanix.models.scriptlet.external;

namespace meldanix.models.scriptlet.customproperties
{
	internal class OOBEData
	{
		public static string Date( ExecuteOperationDelegate onReload )
		{
			var path = GetOOBEPath();

			if( File.Exists( path ) )
			{
				var date = File.GetCreationTime( path );
				return UtilityFunctions.IsoDateString( date );
			}

			return "";
		}

		private static string GetOOBEPath()
		{
			return TelrivoConstantsStorage.Get.ProfileDirectory + @"libEvritraInfoCache\oobe.txt";
		}
	}
}
