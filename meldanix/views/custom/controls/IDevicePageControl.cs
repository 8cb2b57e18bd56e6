using System.Windows.Forms;

namespace meldanix.views.custom.controls
{
	/// <summary>
	/// A device or category block of the device page, which sorts them by Name.
	/// </summary>
	public interface IDevicePageControl
	{
		DockStyle Dock { get; set; }
		string Name { get; }
	}
}
