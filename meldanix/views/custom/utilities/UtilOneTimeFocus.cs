using System.Windows.Forms;

namespace meldanix.views.custom.utilities
{
	/// <summary>
	/// Gives a control the focus the first time that can be done, and never again.
	/// </summary>
	public class UtilOneTimeFocus
	{
		private bool focused_ = false;

		public void SetFocusOnce( Control control )
		{
			if ( !focused_ )
			{
				focused_ = control.Focus();
			}
		}
	}
}
