using formsview.views.pages.sysinfo;
using meldanix.interfaces;

namespace meldanix.models.sysinfo.page
{
	/// <summary>
	/// Makes the system information page; every factory gives the one hash, so the page manager
	/// keeps one system information page.
	/// </summary>
	class SystemInformationPageFactory : IPageFactory
	{
		public string getHash()
		{
			return GetType().FullName;
		}

		public object getNewPage()
		{
			return new SystemInformationPage();
		}
	}
}
