/*
 * Shows the privacy notice as a modal dialog with the internet-use description, an optional tick
 * box to allow internet access, and OK. Execute blocks until the dialog closes. The tick box's
 * state is saved to InternetAccess.IsAllowed only when the box was shown and the user pressed OK.
 */
using System.Drawing;
using System.Windows.Forms;
using meldanix.models.properties;
using PelviMex.Actions;

namespace meldanix.controllers.actions.utility
{
	/// <summary>
	/// Shows the privacy notice: what the program uses the internet for and, with
	/// enableInternetAccess, the user's choice to allow it, which OK keeps (InternetAccess). A
	/// "go online" link asks with goOnline, and the choice is then offered ticked.
	/// </summary>
	public class ShowPrivacyNotice : IAction
	{
		private readonly bool enableInternetAccess_;
		private readonly bool goOnline_;

		public ShowPrivacyNotice( bool enableInternetAccess ) : this( enableInternetAccess, false )
		{
		}

		public ShowPrivacyNotice( bool enableInternetAccess, bool goOnline )
		{
			enableInternetAccess_ = enableInternetAccess;
			goOnline_ = goOnline;
		}

		public void Execute()
		{
			// The using block disposes the form and its controls once ShowDialog returns.
			using ( Form notice = new Form() )
			{
				notice.Text = HeaderString;
				notice.FormBorderStyle = FormBorderStyle.FixedDialog;
				notice.StartPosition = FormStartPosition.CenterScreen;
				notice.MinimizeBox = notice.MaximizeBox = false;
				notice.AutoSize = true;
				notice.AutoSizeMode = AutoSizeMode.GrowAndShrink;

				FlowLayoutPanel panel = new FlowLayoutPanel();
				panel.FlowDirection = FlowDirection.TopDown;
				panel.AutoSize = true;
				panel.Padding = new Padding( 10 );
				// A maximum width of 400 with height 0 makes the text wrap at 400 pixels and grow
				// downward.
				panel.Controls.Add( new Label { Text = MeldanixLocalization.GetString( "settings.InternetAccess.Description" ), AutoSize = true, MaximumSize = new Size( 400, 0 ) } );

				CheckBox allow = new CheckBox { Text = MeldanixLocalization.GetString( "settings.InternetAccess.EnableText" ), AutoSize = true };
				// The box starts ticked if access is already allowed or goOnline was asked for.
				// For example, IsAllowed false with goOnline true gives a ticked box.
				allow.Checked = InternetAccess.IsAllowed || goOnline_;
				if ( enableInternetAccess_ )
				{
					panel.Controls.Add( allow );
				}

				Button ok = new Button { Text = MeldanixLocalization.GetString( "MessageBox.OK" ), DialogResult = DialogResult.OK };
				panel.Controls.Add( ok );
				notice.AcceptButton = ok;
				notice.Controls.Add( panel );

				// Closing with the title bar's close box returns Cancel, so the saved choice stays
				// unchanged.
				if ( notice.ShowDialog() == DialogResult.OK && enableInternetAccess_ )
				{
					InternetAccess.IsAllowed = allow.Checked;
				}
			}
		}

		public string HeaderString
		{
			get { return MeldanixLocalization.GetString( "PrivacyNotice.menuitem" ); }
		}

		public bool CanExecute()
		{
			return true;
		}
	}
}
