using System.Drawing;
using System.Windows.Forms;
using meldanix.models.properties;
using meldanix.views.custom.controls;
using meldanix.views.custom.utilities;

namespace meldanix.views.custom.utilities.DialogStyle
{
	/// <summary>
	/// Gives a dialog's controls that ask for it (ApplyDialogStyle) the dialog style: the text
	/// colour of the settings and, when asked, the program's typeface at their own size and style.
	/// </summary>
	public static class DialogStyleUtility
	{
		public static void SetDialogStyleRec( Control control, bool setFont )
		{
			IDialogStyleable styleable = control as IDialogStyleable;
			if ( styleable != null && styleable.ApplyDialogStyle )
			{
				Color text = AppSetting.COLOR_FORECOLOR_TEXT.ColorValue;
				if ( !text.IsEmpty && !SystemInformation.HighContrast )
				{
					control.ForeColor = text;
				}
				if ( setFont )
				{
					control.Font = new Font( SmartFont.DefaultFont.FontFamily, control.Font.Size, control.Font.Style );
				}
			}
			foreach ( Control child in control.Controls )
			{
				SetDialogStyleRec( child, setFont );
			}
		}
	}
}
