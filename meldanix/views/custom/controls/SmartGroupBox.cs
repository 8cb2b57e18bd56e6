using System.Windows.Forms;

namespace meldanix.views.custom.controls
{
	/// <summary>
	/// The program's group box.
	/// </summary>
	public class SmartGroupBox : GroupBox
	{
	}
}
