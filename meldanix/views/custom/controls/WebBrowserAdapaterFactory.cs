/*
 * Wraps one new PlainWebBrowser in a WebBrowserAdapter, whose properties and events pass straight
 * to and from that control. Callers work through IWebBrowser and use GetControl only to place the
 * control in a form or page. BeginInvoke creates the control's handle first, GetBitmap snapshots
 * whatever the control shows, and Dispose releases the control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using meldanix.stubs.browser;

namespace meldanix.views.custom.controls
{
	/// <summary>
	/// Makes the browsers the views show pages in.
	/// </summary>
	public static class WebBrowserAdapaterFactory
	{
		/// <summary>
		/// Each call makes a new browser control and adapter; the caller owns them and frees both
		/// through the adapter's Dispose.
		/// </summary>
		public static IWebBrowser CreateInstance()
		{
			return new WebBrowserAdapter( new PlainWebBrowser() );
		}
	}

	/// <summary>
	/// An IWebBrowser over a web browser control.
	/// </summary>
	public class WebBrowserAdapter : IWebBrowser, IDisposable
	{
		/// <summary>
		/// The one control every member works on, set only by the constructor.
		/// </summary>
		private PlainWebBrowser browser_;

		public WebBrowserAdapter( PlainWebBrowser browser )
		{
			browser_ = browser;
		}

		public bool AllowNavigation { get { return browser_.AllowNavigation; } set { browser_.AllowNavigation = value; } }
		public bool AllowWebBrowserDrop { get { return browser_.AllowWebBrowserDrop; } set { browser_.AllowWebBrowserDrop = value; } }
		public AnchorStyles Anchor { get { return browser_.Anchor; } set { browser_.Anchor = value; } }
		public bool AutoSize { get { return browser_.AutoSize; } set { browser_.AutoSize = value; } }
		public Size ClientSize { get { return browser_.ClientSize; } set { browser_.ClientSize = value; } }
		public DockStyle Dock { get { return browser_.Dock; } set { browser_.Dock = value; } }
		public IWebBrowserDocument Document { get { return browser_.Document; } }
		public string DocumentText { get { return browser_.DocumentText; } set { browser_.DocumentText = value; } }
		public bool IsWebBrowserContextMenuEnabled { get { return browser_.IsWebBrowserContextMenuEnabled; } set { browser_.IsWebBrowserContextMenuEnabled = value; } }
		public Point Location { get { return browser_.Location; } set { browser_.Location = value; } }
		public Padding Margin { get { return browser_.Margin; } set { browser_.Margin = value; } }
		public Size MinimumSize { get { return browser_.MinimumSize; } set { browser_.MinimumSize = value; } }
		public string Name { get { return browser_.Name; } set { browser_.Name = value; } }
		public object ObjectForScripting { get { return browser_.ObjectForScripting; } set { browser_.ObjectForScripting = value; } }
		public bool ScriptErrorsSuppressed { get { return browser_.ScriptErrorsSuppressed; } set { browser_.ScriptErrorsSuppressed = value; } }
		public bool ScrollBarsEnabled { get { return browser_.ScrollBarsEnabled; } set { browser_.ScrollBarsEnabled = value; } }
		public Size Size { get { return browser_.Size; } set { browser_.Size = value; } }
		public int TabIndex { get { return browser_.TabIndex; } set { browser_.TabIndex = value; } }
		public bool Visible { get { return browser_.Visible; } set { browser_.Visible = value; } }
		public bool WebBrowserShortcutsEnabled { get { return browser_.WebBrowserShortcutsEnabled; } set { browser_.WebBrowserShortcutsEnabled = value; } }

		/// <summary>
		/// Handlers are attached to the control's own event, so the sender they receive is the
		/// browser control, not this adapter.
		/// </summary>
		public event WebBrowserDocumentCompletedEventHandler DocumentCompleted
		{
			add { browser_.DocumentCompleted += value; }
			remove { browser_.DocumentCompleted -= value; }
		}

		public event EventHandler GotFocus
		{
			add { browser_.GotFocus += value; }
			remove { browser_.GotFocus -= value; }
		}

		public event PreviewKeyDownEventHandler PreviewKeyDown
		{
			add { browser_.PreviewKeyDown += value; }
			remove { browser_.PreviewKeyDown -= value; }
		}

		/// <summary>
		/// Runs the method on the browser's thread; the browser's handle is made first if it has
		/// none yet, as a browser that is not shown has none.
		/// </summary>
		public IAsyncResult BeginInvoke( Delegate method, params object[] args )
		{
			// Control.BeginInvoke throws when the control has no window handle yet, which is the
			// case for a browser never shown.
			if ( !browser_.IsHandleCreated )
			{
				browser_.CreateControl();
				// Reading Handle forces the handle to exist; the local is never used and is there
				// only for that effect.
				IntPtr handle = browser_.Handle;
			}
			return browser_.BeginInvoke( method, args );
		}

		public Image GetBitmap()
		{
			// A Bitmap cannot be 0 pixels wide or high, so a hidden 0x0 browser yields a 1x1
			// image; the caller owns the returned bitmap.
			Bitmap bitmap = new Bitmap( Math.Max( 1, browser_.Width ), Math.Max( 1, browser_.Height ) );
			browser_.DrawToBitmap( bitmap, new Rectangle( Point.Empty, bitmap.Size ) );
			return bitmap;
		}

		/// <summary>
		/// Returns the wrapped control itself, so adding it to a parent's Controls places this very
		/// browser on screen.
		/// </summary>
		public Control GetControl()
		{
			return browser_;
		}

		public void Navigate( Uri url )
		{
			browser_.Navigate( url );
		}

		public Point PointToScreen( Point point )
		{
			return browser_.PointToScreen( point );
		}

		public void ShowPrintDialog()
		{
			browser_.ShowPrintDialog();
		}

		/// <summary>
		/// Members called after this still forward to the disposed control.
		/// </summary>
		public void Dispose()
		{
			browser_.Dispose();
		}
	}
}
