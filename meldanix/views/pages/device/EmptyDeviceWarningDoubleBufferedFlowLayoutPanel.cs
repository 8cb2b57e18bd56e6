using System.Drawing;
using System.Windows.Forms;
using meldanix.models.properties;
using meldanix.views.custom.controls;

namespace meldanix.views.pages.device
{
	/// <summary>
	/// What the device page shows when it has no device to list: a warning sign and "no devices
	/// to test".
	/// </summary>
	public class EmptyDeviceWarningDoubleBufferedFlowLayoutPanel : DoubleBufferedFlowLayoutPanel
	{
		public EmptyDeviceWarningDoubleBufferedFlowLayoutPanel()
		{
			AutoSize = true;
			var icon = new PictureBox();
			icon.Size = new Size( 16, 16 );
			icon.Image = SystemIcons.Warning.ToBitmap();
			icon.SizeMode = PictureBoxSizeMode.Zoom;
			var label = new SmartLabel();
			label.AutoSize = true;
			label.Text = MeldanixLocalization.GetString( "AbstractTestConfirmationPage.noDevices" );
			Controls.Add( icon );
			Controls.Add( label );
		}
	}
}
