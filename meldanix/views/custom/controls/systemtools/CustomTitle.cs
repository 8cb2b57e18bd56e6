using System;
using System.Drawing;
using System.Windows.Forms;
using meldanix.views.custom.utilities;

namespace meldanix.views.custom.controls.systemtools
{
	/// <summary>
	/// The title strip of a window drawn without Windows' frame: its window's title, in bold,
	/// on a transparent ground. Its owner drags the window by its mouse events.
	/// </summary>
	public class CustomTitle : Control
	{
		public CustomTitle()
		{
			SetStyle( ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true );
			BackColor = Color.Transparent;
			Font = new SmartFont( SmartFontSize.Medium, SmartFontStyle.Bold ).Font;
		}

		protected override void OnParentChanged( EventArgs e )
		{
			base.OnParentChanged( e );
			Invalidate();
		}

		protected override void OnPaint( PaintEventArgs e )
		{
			base.OnPaint( e );
			Form form = FindForm();
			string title = form == null ? Text : form.Text;
			TextRenderer.DrawText( e.Graphics, title, Font, ClientRectangle, ForeColor,
				TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis );
		}
	}
}
