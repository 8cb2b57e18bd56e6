using System.Windows.Forms;
using formsview.views.custom.controls.carecenter;

namespace meldanix.views.custom.controls
{
	/// <summary>
	/// The alerts line of the home page: the alerts banner (how many issues need attention, with
	/// the link to the alerts page).
	/// </summary>
	public class AlertHomepageControl : UserControl
	{
		public AlertHomepageControl()
		{
			AutoSize = true;
			AutoSizeMode = AutoSizeMode.GrowAndShrink;
			Controls.Add( new AlertsBanner { Dock = DockStyle.Fill } );
		}
	}
}
