using System;
using System.Collections.Generic;
using Microsoft.Win32;

namespace meldanix.models.sysinfo.page
{
	/// <summary>
	/// While it lives, pages the web browser prints carry none of the header and footer (title,
	/// address, page number, date) the browser's page setup adds; Dispose puts the user's page
	/// setup back as it was.
	/// </summary>
	public class WebPagePrintingUtility : IDisposable
	{
		private const string PageSetupKey = @"Software\Microsoft\Internet Explorer\PageSetup";
		private static readonly string[] blanked = { "header", "footer" };

		private readonly Dictionary<string, object> saved_ = new Dictionary<string, object>();

		public WebPagePrintingUtility()
		{
			using ( RegistryKey key = Registry.CurrentUser.CreateSubKey( PageSetupKey ) )
			{
				foreach ( string name in blanked )
				{
					saved_[name] = key.GetValue( name );
					key.SetValue( name, "" );
				}
			}
		}

		public void Dispose()
		{
			using ( RegistryKey key = Registry.CurrentUser.CreateSubKey( PageSetupKey ) )
			{
				foreach ( KeyValuePair<string, object> value in saved_ )
				{
					if ( value.Value == null )
					{
						key.DeleteValue( value.Key, false );
					}
					else
					{
						key.SetValue( value.Key, value.Value );
					}
				}
			}
			saved_.Clear();
		}
	}
}
