using System.Drawing;
using System.Windows.Forms;

namespace meldanix.views.custom.controls
{
	/// <summary>
	/// A progress bar drawn by the program, so that its bar takes the ForeColor the pages give
	/// it: a border, and the done part filled.
	/// </summary>
	public class SmartProgressBar : ProgressBar
	{
		public SmartProgressBar()
		{
			SetStyle( ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true );
		}

		protected override void OnPaint( PaintEventArgs e )
		{
			Rectangle bounds = new Rectangle( 0, 0, Width - 1, Height - 1 );
			e.Graphics.Clear( BackColor );
			int span = Maximum - Minimum;
			int done = span <= 0 ? 0 : (int)( (long)( bounds.Width - 1 ) * ( Value - Minimum ) / span );
			using ( var brush = new SolidBrush( ForeColor ) )
			{
				e.Graphics.FillRectangle( brush, 1, 1, done, bounds.Height - 1 );
			}
			e.Graphics.DrawRectangle( SystemPens.ControlDark, bounds );
		}
	}
}
