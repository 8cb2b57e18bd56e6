using System.ComponentModel;
using System.Windows.Forms;

namespace meldanix.views.custom.controls
{
	/// <summary>
	/// A flow layout panel drawn through a back buffer, so that it does not flicker.
	/// </summary>
	public class DoubleBufferedFlowLayoutPanel : FlowLayoutPanel
	{
		public DoubleBufferedFlowLayoutPanel()
		{
			DoubleBuffered = true;
		}

		public DoubleBufferedFlowLayoutPanel( IContainer container ) : this()
		{
			container.Add( this );
		}
	}
}
