using System.Drawing;
using System.Windows.Forms;
using meldanix.views.custom.utilities;

namespace meldanix.views.custom.controls
{
	/// <summary>
	/// The program's check box: it takes a SmartFont, and Oversized makes it half as large again
	/// (for touch screens).
	/// </summary>
	public class SmartCheckBox : CheckBox
	{
		private SmartFont smartFont_ = new SmartFont();
		private bool oversized_;

		public SmartFont SmartFont
		{
			get { return smartFont_; }
			set
			{
				smartFont_ = value;
				Font = SmartControl.Oversize( value == null ? SmartFont.DefaultFont : value.Font, oversized_ );
			}
		}

		public bool Oversized
		{
			get { return oversized_; }
			set
			{
				oversized_ = value;
				Font = SmartControl.Oversize( smartFont_ == null ? SmartFont.DefaultFont : smartFont_.Font, value );
			}
		}
	}
}
