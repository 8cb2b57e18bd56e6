using System.Windows.Forms;

namespace meldanix.views.windows.dialogs
{
	/// <summary>
	/// The prompt of a background-monitoring start; its answers are BackgroundStartupChoice's.
	/// </summary>
	public class BackgroundStartupDialog : Form
	{
		/// <summary>
		/// The user's answer: YES keeps the program running after the scan, NO does not.
		/// </summary>
		public enum BackgroundStartupChoice
		{
			YES,
			NO
		}
	}
}
