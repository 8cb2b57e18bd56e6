using System.Drawing;
using System.Windows.Forms;
using meldanix.views.custom.utilities;

namespace meldanix.views.custom.controls.carecenter
{
	/// <summary>
	/// A button that shows its image (ScaledImage) made as large as fits in it, in its
	/// proportions.
	/// </summary>
	public class ScaledImageButton : Button
	{
		private Image scaledImage_;

		public Image ScaledImage
		{
			get { return scaledImage_; }
			set
			{
				scaledImage_ = value;
				Invalidate();
			}
		}

		protected override void OnPaint( PaintEventArgs pevent )
		{
			base.OnPaint( pevent );
			if ( scaledImage_ != null )
			{
				Rectangle inside = Rectangle.Inflate( ClientRectangle, -4, -4 );
				if ( inside.Width > 0 && inside.Height > 0 )
				{
					pevent.Graphics.DrawImage( scaledImage_, GraphicsUtility.ZoomRectangle( inside, scaledImage_.Size ) );
				}
			}
		}
	}
}
