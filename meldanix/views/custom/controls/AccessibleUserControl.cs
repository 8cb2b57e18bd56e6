using System.Drawing;
using System.Windows.Forms;

namespace meldanix.views.custom.controls
{
	/// <summary>
	/// A page whose text colour (SmartColor) its controls inherit, except under Windows' high
	/// contrast, where they keep the system's.
	/// </summary>
	public class AccessibleUserControl : UserControl
	{
		private Color smartColor_;

		public Color SmartColor
		{
			get { return smartColor_; }
			set
			{
				smartColor_ = value;
				ForeColor = SmartControl.TextColor( value, true );
			}
		}
	}
}
