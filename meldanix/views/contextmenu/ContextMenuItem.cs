using System.Windows.Forms;
using meldanix.views.custom.utilities;

namespace meldanix.views.contextmenu
{
	/// <summary>
	/// An item of the program's menus, in the program's font.
	/// </summary>
	public class ContextMenuItem : ToolStripMenuItem
	{
		public ContextMenuItem( string text ) : base( text )
		{
			Font = SmartFont.DefaultFont;
		}
	}
}
