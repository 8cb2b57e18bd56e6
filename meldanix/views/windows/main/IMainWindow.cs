using System;
using System.Drawing;
using System.Windows.Forms;

namespace meldanix.views.windows.main
{
	/// <summary>
	/// The main window, whichever the skin chooses: the layout it shows, its place and size (a
	/// FixedSize, when it has one, is the only size it takes), its look, and what it is as a
	/// Form.
	/// </summary>
	public interface IMainWindow
	{
		Control Layout { get; set; }
		Form AsForm();
		Size? FixedSize { get; set; }
		Size Size { get; set; }
		Size MinimumSize { get; set; }
		int Width { get; set; }
		int Height { get; set; }
		Point Location { get; set; }
		Rectangle Bounds { get; set; }
		Padding Margin { get; set; }
		FormWindowState WindowState { get; set; }
		FormStartPosition StartPosition { get; set; }
		string Text { get; set; }
		Image BackgroundImage { get; set; }
		ImageLayout BackgroundImageLayout { get; set; }
		Cursor Cursor { get; set; }
		IntPtr Handle { get; }
		bool InvokeRequired { get; }
		object Invoke( Delegate method, params object[] args );
		event EventHandler Load;
	}
}
