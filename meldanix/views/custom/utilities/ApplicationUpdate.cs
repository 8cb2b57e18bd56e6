using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using meldanix.models.properties;
using meldanix.models.scriptlet.customproperties;
using meldanix.views.custom.controls;

namespace meldanix.views.custom.utilities
{
	/// <summary>
	/// Asks whether to update the program: the message, an OK button (okText, or "OK" when it is
	/// empty) and, when showCancel, a cancel button (cancelText). OK starts the program's updater
	/// (ApplicationUpdater) on the program, when it is installed, and then, with exitOnUpdate,
	/// ends the program so that it can be replaced.
	/// </summary>
	public class ApplicationUpdate : Form
	{
		private readonly bool exitOnUpdate_;

		public ApplicationUpdate( string message, string okText, string cancelText, bool showCancel, bool exitOnUpdate )
		{
			exitOnUpdate_ = exitOnUpdate;
			Text = MeldanixLocalization.GetString( "title" );
			Font = SmartFont.DefaultFont;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterScreen;
			MaximizeBox = false;
			MinimizeBox = false;
			AutoSize = true;
			AutoSizeMode = AutoSizeMode.GrowAndShrink;

			var table = new DoubleBufferedTableLayoutPanel();
			table.AutoSize = true;
			table.Dock = DockStyle.Fill;
			table.Padding = new Padding( 10 );
			table.ColumnCount = 2;
			table.RowCount = 2;

			var label = new SmartLabel();
			label.AutoSize = true;
			label.MaximumSize = new Size( 400, 0 );
			label.Text = message;
			table.Controls.Add( label, 0, 0 );
			table.SetColumnSpan( label, 2 );

			var ok = new SmartButton();
			ok.Text = string.IsNullOrEmpty( okText ) ? MeldanixLocalization.GetString( "MessageBox.OK" ) : okText;
			ok.Click += delegate { StartUpdate(); };
			table.Controls.Add( ok, 0, 1 );
			AcceptButton = ok;

			var cancel = new SmartButton();
			cancel.Text = cancelText;
			cancel.DialogResult = DialogResult.Cancel;
			cancel.Visible = showCancel;
			table.Controls.Add( cancel, 1, 1 );
			CancelButton = cancel;

			Controls.Add( table );
		}

		private void StartUpdate()
		{
			DialogResult = DialogResult.OK;
			string updater = ApplicationUpdater.ApplicationUpdaterPath;
			if ( File.Exists( updater ) )
			{
				Process.Start( updater, ApplicationUpdater.UpdateArguments );
				if ( exitOnUpdate_ )
				{
					Application.Exit();
				}
			}
		}
	}
}
