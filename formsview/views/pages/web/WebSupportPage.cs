using System;
using System.Windows.Forms;
using meldanix.views.custom.controls;

namespace formsview.views.pages.web
{
	/// <summary>
	/// The support web site, shown in the program's browser at the address given. An address that
	/// is not a full one (none is set by default) leaves the page blank.
	/// </summary>
	internal class WebSupportPage : UserControl
	{
		private readonly IWebBrowser browser = WebBrowserAdapaterFactory.CreateInstance();

		public WebSupportPage(string url)
		{
			browser.Dock = DockStyle.Fill;
			browser.IsWebBrowserContextMenuEnabled = false;
			browser.ScriptErrorsSuppressed = true;
			Controls.Add(browser.GetControl());

			Uri address;
			if (Uri.TryCreate(url, UriKind.Absolute, out address))
			{
				browser.Navigate(address);
			}
		}
	}
}
