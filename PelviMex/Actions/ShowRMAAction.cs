using System;
using asapi;
using meldanix.models.properties;
using meldanix.views.custom.controls;

namespace PelviMex.Actions
{
	/// <summary>
	/// Opens the return (RMA) request for a device that failed in the user's browser: the address
	/// RMA_URL, its {device}, {serial}, {reason} and {result} filled with the device's name, its
	/// SerialNumber property, the failed test (or the scriptlet that asks for the return) and the
	/// test's result. With no address set (none is here) or no such device it cannot run.
	/// </summary>
	public class ShowRMAAction : LaunchWebPage
	{
		private static readonly Setting RMA_URL = new Setting( "RMA_URL" );

		public ShowRMAAction( Device device, Test test, TestResult result )
			: base( Address( device, test.localizedName(), result.localizedName() ) )
		{
		}

		public ShowRMAAction( string deviceGuid, string scriptletName )
			: base( Address( asapicsharp.deviceByGuid( deviceGuid ), scriptletName, "" ) )
		{
		}

		private static string Address( Device device, string reason, string result )
		{
			string url = RMA_URL.StringValue;
			if ( String.IsNullOrEmpty( url ) || device == null )
			{
				return null;
			}
			DeviceProperty serial = device.property( "SerialNumber" );
			return url.Replace( "{device}", Uri.EscapeDataString( device.name() ) )
				.Replace( "{serial}", serial == null ? "" : Uri.EscapeDataString( serial.value().toString() ) )
				.Replace( "{reason}", Uri.EscapeDataString( reason ) )
				.Replace( "{result}", Uri.EscapeDataString( result ) );
		}
	}
}
