using System.Drawing;
using System.Windows.Forms;

namespace meldanix.views.contextmenu
{
	/// <summary>
	/// Draws a menu with the selected item's text in black and the others in the menu's own
	/// text colour.
	/// </summary>
	public class SmartContextMenuRenderer : ToolStripProfessionalRenderer
	{
		protected override void OnRenderItemText( ToolStripItemTextRenderEventArgs e )
		{
			e.TextColor = e.Item.Selected ? Color.Black : e.ToolStrip.ForeColor;
			base.OnRenderItemText( e );
		}
	}
}
