using System.Drawing;
using System.Windows.Forms;
using meldanix.models.properties;
using meldanix.views.custom.controls;
using meldanix.views.custom.utilities;

namespace meldanix.views.windows.messagebox
{
	/// <summary>
	/// The program's message box: the caption (the program's title when it is empty), the
	/// look's icon, the text, and the type's buttons.
	/// </summary>
	public class MessageBoxForm : Form
	{
		public MessageBoxForm( string caption, string text, MELDANIXMessageBoxLook look, MELDANIXMessageBoxOption option, MELDANIXMessageBoxType type )
		{
			// A null or empty caption gives the program's title.
			Text = string.IsNullOrEmpty( caption ) ? MeldanixLocalization.GetString( "title" ) : caption;
			Font = SmartFont.DefaultFont;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			// The window sizes itself to the table, and the text wraps at 400 px.
			AutoSize = true;
			AutoSizeMode = AutoSizeMode.GrowAndShrink;

			var table = new DoubleBufferedTableLayoutPanel();
			table.AutoSize = true;
			table.Dock = DockStyle.Fill;
			table.Padding = new Padding( 10 );
			table.ColumnCount = 2;
			table.RowCount = 2;

			var icon = new PictureBox();
			icon.Size = new Size( 32, 32 );
			icon.Image = SystemIcons.Warning.ToBitmap();
			table.Controls.Add( icon, 0, 0 );

			var label = new SmartLabel();
			label.AutoSize = true;
			label.MaximumSize = new Size( 400, 0 );
			label.Text = text;
			table.Controls.Add( label, 1, 0 );

			var ok = new SmartButton();
			ok.Text = MeldanixLocalization.GetString( "MessageBox.OK" );
			ok.DialogResult = DialogResult.OK;
			ok.Anchor = AnchorStyles.Right;
			table.Controls.Add( ok, 1, 1 );
			// Enter presses OK, which closes the window with DialogResult.OK.
			AcceptButton = ok;

			Controls.Add( table );
		}
	}
}
