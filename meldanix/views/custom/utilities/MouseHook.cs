using System.Drawing;
using System.Windows.Forms;

namespace meldanix.views.custom.utilities
{
	/// <summary>
	/// Makes the mouse wheel scroll the scrollable panel under the pointer, whichever control has
	/// the focus, and scrolls a control into view.
	/// </summary>
	public static class MouseHook
	{
		/// <summary>
		/// Hooks the wheel of the control and of every control it holds or is given later. A
		/// control hooked again (a cached page put back) keeps one hook.
		/// </summary>
		public static void HookRec( Control control )
		{
			control.MouseWheel -= OnMouseWheel;
			control.MouseWheel += OnMouseWheel;
			control.ControlAdded -= OnControlAdded;
			control.ControlAdded += OnControlAdded;
			foreach ( Control child in control.Controls )
			{
				HookRec( child );
			}
		}

		public static void ScrollControlIntoView( ScrollableControl parent, Control control )
		{
			parent.ScrollControlIntoView( control );
		}

		private static void OnControlAdded( object sender, ControlEventArgs e )
		{
			HookRec( e.Control );
		}

		private static void OnMouseWheel( object sender, MouseEventArgs e )
		{
			Form form = ( (Control)sender ).FindForm();
			if ( form == null )
			{
				return;
			}
			// The innermost control under the pointer, then up to the first panel that scrolls.
			Control under = form;
			Point screen = Control.MousePosition;
			Control child;
			while ( ( child = under.GetChildAtPoint( under.PointToClient( screen ), GetChildAtPointSkip.Invisible ) ) != null )
			{
				under = child;
			}
			for ( Control c = under; c != null; c = c.Parent )
			{
				ScrollableControl scrollable = c as ScrollableControl;
				if ( scrollable != null && scrollable.AutoScroll && scrollable.VerticalScroll.Visible )
				{
					if ( scrollable == sender )
					{
						// It has scrolled itself.
						return;
					}
					Point position = scrollable.AutoScrollPosition;
					scrollable.AutoScrollPosition = new Point( -position.X, -position.Y - e.Delta );
					HandledMouseEventArgs handled = e as HandledMouseEventArgs;
					if ( handled != null )
					{
						handled.Handled = true;
					}
					return;
				}
			}
		}
	}
}
