/*
 * Thin wrappers that pass the text, caption, buttons and icon straight to the Windows Forms
 * MessageBox.Show overloads and return its DialogResult, so the program has one place for its
 * message boxes.
 */
using System.Windows.Forms;

namespace meldanix.views.custom.utilities
{
	/// <summary>
	/// The program's message box.
	/// </summary>
	public static class MeldanixMessageBox
	{
		public static DialogResult Show( string text )
		{
			return MessageBox.Show( text );
		}

		public static DialogResult Show( string text, string caption )
		{
			return MessageBox.Show( text, caption );
		}

		public static DialogResult Show( string text, string caption, MessageBoxButtons buttons )
		{
			return MessageBox.Show( text, caption, buttons );
		}

		public static DialogResult Show( string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon )
		{
			return MessageBox.Show( text, caption, buttons, icon );
		}
	}
}
