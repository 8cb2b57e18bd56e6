using System.ComponentModel;
using System.Windows.Forms;

namespace meldanix.views.custom.controls
{
	/// <summary>
	/// A split container drawn through a back buffer, so that it does not flicker.
	/// </summary>
	public class DoubleBufferedSplitContainer : SplitContainer
	{
		public DoubleBufferedSplitContainer()
		{
			DoubleBuffered = true;
		}

		public DoubleBufferedSplitContainer( IContainer container ) : this()
		{
			container.Add( this );
		}
	}
}
