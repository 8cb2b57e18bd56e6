using System.Drawing;
using System.Windows.Forms;

namespace meldanix.views.custom.controls
{
	/// <summary>
	/// A horizontal line across the control in its ForeColor, two pixels high, or one with
	/// UseThinStyle, in the middle of its height.
	/// </summary>
	public class SeparatorLine : Control
	{
		private bool useThinStyle_;

		public SeparatorLine()
		{
			SetStyle( ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true );
			TabStop = false;
		}

		public bool UseThinStyle
		{
			get { return useThinStyle_; }
			set
			{
				useThinStyle_ = value;
				Invalidate();
			}
		}

		protected override Size DefaultSize
		{
			get { return new Size( 100, 4 ); }
		}

		public override Size GetPreferredSize( Size proposedSize )
		{
			return new Size( Width, useThinStyle_ ? 1 : 2 );
		}

		protected override void OnPaint( PaintEventArgs e )
		{
			int thickness = useThinStyle_ ? 1 : 2;
			using ( var brush = new SolidBrush( ForeColor ) )
			{
				e.Graphics.FillRectangle( brush, 0, ( Height - thickness ) / 2, Width, thickness );
			}
			base.OnPaint( e );
		}
	}
}
