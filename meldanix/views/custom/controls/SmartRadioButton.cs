using System.Windows.Forms;
using meldanix.views.custom.utilities;

namespace meldanix.views.custom.controls
{
	/// <summary>
	/// The program's radio button; Oversized makes it half as large again (for touch screens).
	/// </summary>
	public class SmartRadioButton : RadioButton
	{
		private bool oversized_;

		public bool Oversized
		{
			get { return oversized_; }
			set
			{
				oversized_ = value;
				Font = SmartControl.Oversize( SmartFont.DefaultFont, value );
			}
		}
	}
}
