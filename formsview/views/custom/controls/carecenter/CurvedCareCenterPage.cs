using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace formsview.views.custom.controls.carecenter
{
	/// <summary>
	/// The Care Center frame of the Curved style: the same frame with rounded corners.
	/// </summary>
	public class CurvedCareCenterPage : CareCenterPage
	{
		private const int Radius = 12;

		public CurvedCareCenterPage( UserControl page, ShowBackButton showBackButton ) : base( page, showBackButton )
		{
		}

		protected override void OnSizeChanged( System.EventArgs e )
		{
			base.OnSizeChanged( e );
			GraphicsPath path = new GraphicsPath();
			int d = Radius * 2;
			path.AddArc( 0, 0, d, d, 180, 90 );
			path.AddArc( Width - d, 0, d, d, 270, 90 );
			path.AddArc( Width - d, Height - d, d, d, 0, 90 );
			path.AddArc( 0, Height - d, d, d, 90, 90 );
			path.CloseFigure();
			Region = new Region( path );
		}
	}
}
