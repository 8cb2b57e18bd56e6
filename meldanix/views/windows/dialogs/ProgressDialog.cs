using System.Drawing;
using System.Windows.Forms;
using meldanix.views.custom.controls;
using meldanix.views.custom.utilities;

namespace meldanix.views.windows.dialogs
{
	/// <summary>
	/// A "please wait" window: the caption over a moving bar, with no buttons. Its owner closes
	/// it when the work is done.
	/// </summary>
	public class ProgressDialog : Form
	{
		private readonly SmartLabel caption_ = new SmartLabel();

		public ProgressDialog()
		{
			Font = SmartFont.DefaultFont;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterScreen;
			ControlBox = false;
			ShowInTaskbar = false;
			ClientSize = new Size( 320, 80 );
			var bar = new ProgressBar();
			bar.Style = ProgressBarStyle.Marquee;
			bar.Dock = DockStyle.Top;
			caption_.Dock = DockStyle.Fill;
			caption_.TextAlign = ContentAlignment.MiddleCenter;
			Padding = new Padding( 12 );
			Controls.Add( caption_ );
			Controls.Add( bar );
		}

		public string Caption
		{
			get { return caption_.Text; }
			set { caption_.Text = value; }
		}
	}
}
