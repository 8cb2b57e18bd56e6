using System;
using System.Drawing;
using System.Windows.Forms;

namespace meldanix.views.custom.utilities
{
	public static class FormCenterSize
	{
		/// <summary>
		/// The window's bounds made to fit the screen's working area less the margin, and centred
		/// in it.
		/// </summary>
		public static Rectangle FitFormToScreen( Rectangle bounds, Padding margin, Rectangle workingArea )
		{
			Rectangle area = new Rectangle( workingArea.X + margin.Left, workingArea.Y + margin.Top,
				workingArea.Width - margin.Horizontal, workingArea.Height - margin.Vertical );
			int width = Math.Min( bounds.Width, area.Width );
			int height = Math.Min( bounds.Height, area.Height );
			return new Rectangle( area.X + ( area.Width - width ) / 2, area.Y + ( area.Height - height ) / 2, width, height );
		}
	}
}
