/*
 * Paints a row of SlidingIcon images over an optional backdrop stretched across the whole control;
 * it only draws and has no mouse handling. Each icon gets an equal, full-height column, and its
 * image is zoomed to fit that column, centred.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using meldanix.views.custom.utilities;

namespace meldanix.views.custom.controls.iconslider
{
	/// <summary>
	/// A row of icon images, side by side across the control, on the BackDropImage.
	/// </summary>
	public class IconSliderControl : UserControl
	{
		private readonly List<SlidingIcon> icons_ = new List<SlidingIcon>();

		public IconSliderControl()
		{
			DoubleBuffered = true;
			SetStyle( ControlStyles.ResizeRedraw, true );
		}

		public Image BackDropImage { get; set; }

		public void AddSlidingIcon( SlidingIcon icon )
		{
			icons_.Add( icon );
			Invalidate();
		}

		protected override void OnPaint( PaintEventArgs e )
		{
			base.OnPaint( e );
			if ( BackDropImage != null )
			{
				e.Graphics.DrawImage( BackDropImage, ClientRectangle );
			}
			// Returning here keeps the column division below from dividing by zero.
			if ( icons_.Count == 0 )
			{
				return;
			}
			// Integer division: a width of 100 with 3 icons gives columns 33 wide, leaving 1 pixel
			// unused at the right.
			int width = Width / icons_.Count;
			for ( int i = 0; i < icons_.Count; i++ )
			{
				Image image = icons_[i].Image;
				if ( image != null )
				{
					e.Graphics.DrawImage( image, GraphicsUtility.ZoomRectangle( new Rectangle( i * width, 0, width, Height ), image.Size ) );
				}
			}
		}
	}
}
