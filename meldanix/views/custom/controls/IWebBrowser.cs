using System;
using System.Drawing;
using System.Windows.Forms;

namespace meldanix.views.custom.controls
{
	/// <summary>
	/// The browser the views show HTML pages in: the members of the WinForms web browser control
	/// the views use, plus the control itself (GetControl) and a picture of it (GetBitmap).
	/// </summary>
	public interface IWebBrowser
	{
		bool AllowNavigation { get; set; }
		bool AllowWebBrowserDrop { get; set; }
		AnchorStyles Anchor { get; set; }
		bool AutoSize { get; set; }
		Size ClientSize { get; set; }
		DockStyle Dock { get; set; }
		IWebBrowserDocument Document { get; }
		string DocumentText { get; set; }
		bool IsWebBrowserContextMenuEnabled { get; set; }
		Point Location { get; set; }
		Padding Margin { get; set; }
		Size MinimumSize { get; set; }
		string Name { get; set; }
		object ObjectForScripting { get; set; }
		bool ScriptErrorsSuppressed { get; set; }
		bool ScrollBarsEnabled { get; set; }
		Size Size { get; set; }
		int TabIndex { get; set; }
		bool Visible { get; set; }
		bool WebBrowserShortcutsEnabled { get; set; }

		event WebBrowserDocumentCompletedEventHandler DocumentCompleted;
		event EventHandler GotFocus;
		event PreviewKeyDownEventHandler PreviewKeyDown;

		IAsyncResult BeginInvoke( Delegate method, params object[] args );
		Image GetBitmap();
		Control GetControl();
		void Navigate( Uri url );
		Point PointToScreen( Point point );
		void ShowPrintDialog();
	}
}
