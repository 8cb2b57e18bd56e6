using System.Windows.Forms;

namespace meldanix.controllers.keyboard
{
	/// <summary>
	/// The program's keyboard commands, from a window's KeyDown or from its message filter:
	/// Ctrl+Tab and Ctrl+Shift+Tab move to the next and the previous tab of the link panel.
	/// </summary>
	public static class KeyboardActionDispatcher
	{
		private const int WM_KEYDOWN = 0x0100;

		public static void HandleKeys( object sender, KeyEventArgs e )
		{
			if ( Dispatch( e.KeyData ) )
			{
				e.Handled = true;
			}
		}

		/// <summary>
		/// True when the message was a command, which is then used up.
		/// </summary>
		public static bool HandleMessages( ref Message m )
		{
			if ( m.Msg != WM_KEYDOWN )
			{
				return false;
			}
			return Dispatch( (Keys)(int)m.WParam | Control.ModifierKeys );
		}

		private static bool Dispatch( Keys keyData )
		{
			if ( ( keyData & Keys.KeyCode ) != Keys.Tab || ( keyData & Keys.Control ) == 0 )
			{
				return false;
			}
			MainController.Instance.ViewController.KeyboardIterateLinkPanelTabs( ( keyData & Keys.Shift ) != 0 ? -1 : 1 );
			return true;
		}
	}
}
