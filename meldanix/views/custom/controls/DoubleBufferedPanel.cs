using System.ComponentModel;
using System.Windows.Forms;

namespace meldanix.views.custom.controls
{
	/// <summary>
	/// A panel drawn through a back buffer, so that it does not flicker. With ThisThumbScroll it
	/// redraws its content at once while its scroll thumb is dragged.
	/// </summary>
	public class DoubleBufferedPanel : Panel
	{
		public DoubleBufferedPanel()
		{
			DoubleBuffered = true;
		}

		public DoubleBufferedPanel( IContainer container ) : this()
		{
			container.Add( this );
		}

		public bool ThisThumbScroll { get; set; }

		protected override void OnScroll( ScrollEventArgs se )
		{
			base.OnScroll( se );
			if ( ThisThumbScroll && se.Type == ScrollEventType.ThumbTrack )
			{
				Refresh();
			}
		}
	}
}
