using System.Windows.Forms;

namespace meldanix.views.custom.controls
{
	/// <summary>
	/// The program's tab control.
	/// </summary>
	public class SmartTabControl : TabControl
	{
	}
}
