using System.Drawing;
using System.Windows.Forms;

namespace meldanix.views.custom.controls
{
	/// <summary>
	/// The program's group box. Sized to fit, it takes a child that fills it at the child's own
	/// preferred size: Mono counted such a child at its present size, so a box that fits a filling
	/// child grew by its frame on every layout.
	/// </summary>
	public class SmartGroupBox : GroupBox
	{
		public override Size GetPreferredSize( Size proposedSize )
		{
			Size size = base.GetPreferredSize( proposedSize );
			foreach ( Control child in Controls )
			{
				if ( child.Visible && child.Dock == DockStyle.Fill )
				{
					Rectangle inside = DisplayRectangle;
					Size content = child.GetPreferredSize( new Size( inside.Width, 0 ) );
					size.Height = Height - inside.Height + content.Height + child.Margin.Vertical;
				}
			}
			return size;
		}
	}
}
