using System.ComponentModel;
using System.Windows.Forms;

namespace meldanix.views.custom.controls
{
	/// <summary>
	/// A table layout panel drawn through a back buffer, so that it does not flicker.
	/// </summary>
	public class DoubleBufferedTableLayoutPanel : TableLayoutPanel
	{
		public DoubleBufferedTableLayoutPanel()
		{
			DoubleBuffered = true;
		}

		public DoubleBufferedTableLayoutPanel( IContainer container ) : this()
		{
			container.Add( this );
		}
	}
}
