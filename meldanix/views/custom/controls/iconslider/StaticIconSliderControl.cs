/*
 * Lays out StaticSlidingIcon entries in fixed 96-pixel cells, Step apart, between two 32-pixel
 * arrow strips at the left and right edges. Icons added with AddStaticSlidingIcon are not drawn
 * until Load copies them into shown_ and resets the offset first_. Painting, hit-testing and arrow
 * clicks all read shown_ and first_. An arrow click moves first_ by one within the bounds
 * CanGoLeft and CanGoRight allow, and a click elsewhere goes to the icon under the pointer.
 * Hovering a disabled icon sets a tooltip with its DisabledReason.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using meldanix.views.custom.utilities;

namespace meldanix.views.custom.controls.iconslider
{
	/// <summary>
	/// A row of icons, each an image over its title and subtitle, HorizontalSpacing apart, on
	/// the BackDropImage. When they do not all fit, the arrows at the ends (LeftArrowImage,
	/// RightArrowImage) move the row by one icon. Load shows the icons added so far; a click on
	/// an icon that is not disabled raises its OnIconClicked.
	/// </summary>
	public class StaticIconSliderControl : UserControl
	{
		private const int ICON_SIZE = 96;
		private const int ARROW_WIDTH = 32;
		private const int TEXT_HEIGHT = 20;

		private readonly List<StaticSlidingIcon> icons_ = new List<StaticSlidingIcon>();
		/// <summary>
		/// The list actually drawn and hit-tested; only Load changes it, by copying icons_ into it.
		/// </summary>
		private readonly List<StaticSlidingIcon> shown_ = new List<StaticSlidingIcon>();
		private readonly ToolTip toolTip_ = new ToolTip();
		/// <summary>
		/// Index in shown_ of the icon drawn in the leftmost cell.
		/// </summary>
		private int first_;
		private int horizontalSpacing_ = 20;
		/// <summary>
		/// Last tooltip text given to toolTip_, so SetToolTip runs only when the text changes.
		/// </summary>
		private string tip_;

		public StaticIconSliderControl()
		{
			DoubleBuffered = true;
			SetStyle( ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true );
		}

		public Image BackDropImage { get; set; }
		public Image LeftArrowImage { get; set; }
		public Image RightArrowImage { get; set; }

		public int HorizontalSpacing
		{
			get { return horizontalSpacing_; }
			set
			{
				horizontalSpacing_ = value;
				Invalidate();
			}
		}

		public void AddStaticSlidingIcon( StaticSlidingIcon icon )
		{
			icons_.Add( icon );
		}

		/// <summary>
		/// Shows the icons added so far, from the first.
		/// </summary>
		public new void Load()
		{
			shown_.Clear();
			shown_.AddRange( icons_ );
			first_ = 0;
			Invalidate();
		}

		private int Step
		{
			get { return ICON_SIZE + horizontalSpacing_; }
		}

		private int Fitting
		{
			// Each icon takes Step, but the last needs no trailing gap, so the spacing is added
			// back: a width of 500 with spacing 20 gives (500 - 64 + 20) / 116 = 3 icons. The
			// result is at least 1 even on a control too narrow for one cell.
			get { return Math.Max( 1, ( Width - 2 * ARROW_WIDTH + horizontalSpacing_ ) / Step ); }
		}

		private bool CanGoLeft
		{
			get { return first_ > 0; }
		}

		private bool CanGoRight
		{
			// True while icons remain past the last fitting cell: with 5 shown, 3 fitting and
			// first_ at 2, 2 + 3 < 5 is false.
			get { return first_ + Fitting < shown_.Count; }
		}

		private Rectangle Cell( int position )
		{
			// Cells are centred vertically as one block of image plus two text lines, 96 + 2 * 20
			// = 136 pixels tall.
			return new Rectangle( ARROW_WIDTH + position * Step, ( Height - ICON_SIZE - 2 * TEXT_HEIGHT ) / 2, ICON_SIZE, ICON_SIZE + 2 * TEXT_HEIGHT );
		}

		private StaticSlidingIcon IconAt( Point point )
		{
			for ( int position = 0; first_ + position < shown_.Count && position < Fitting; position++ )
			{
				if ( Cell( position ).Contains( point ) )
				{
					return shown_[first_ + position];
				}
			}
			return null;
		}

		protected override void OnPaint( PaintEventArgs e )
		{
			base.OnPaint( e );
			if ( BackDropImage != null )
			{
				e.Graphics.DrawImage( BackDropImage, ClientRectangle );
			}
			for ( int position = 0; first_ + position < shown_.Count && position < Fitting; position++ )
			{
				StaticSlidingIcon icon = shown_[first_ + position];
				Rectangle cell = Cell( position );
				if ( icon.Image != null )
				{
					Rectangle picture = new Rectangle( cell.X, cell.Y, ICON_SIZE, ICON_SIZE );
					if ( icon.Disabled )
					{
						ControlPaint.DrawImageDisabled( e.Graphics, icon.Image, picture.X, picture.Y, BackColor );
					}
					else
					{
						e.Graphics.DrawImage( icon.Image, picture );
					}
				}
				TextFormatFlags flags = TextFormatFlags.HorizontalCenter | TextFormatFlags.EndEllipsis;
				Color color = icon.Disabled ? SystemColors.GrayText : ForeColor;
				// The text strip is widened by the spacing, half on each side, so a title can run
				// into the gap before it is cut with an ellipsis.
				TextRenderer.DrawText( e.Graphics, icon.Title, Font, new Rectangle( cell.X - horizontalSpacing_ / 2, cell.Y + ICON_SIZE, cell.Width + horizontalSpacing_, TEXT_HEIGHT ), color, flags );
				TextRenderer.DrawText( e.Graphics, icon.SubTitle, Font, new Rectangle( cell.X - horizontalSpacing_ / 2, cell.Y + ICON_SIZE + TEXT_HEIGHT, cell.Width + horizontalSpacing_, TEXT_HEIGHT ), color, flags );
			}
			// Each arrow is drawn only when scrolling that way is possible.
			DrawArrow( e.Graphics, CanGoLeft ? LeftArrowImage : null, 0 );
			DrawArrow( e.Graphics, CanGoRight ? RightArrowImage : null, Width - ARROW_WIDTH );
		}

		private void DrawArrow( Graphics graphics, Image arrow, int x )
		{
			if ( arrow != null )
			{
				graphics.DrawImage( arrow, GraphicsUtility.ZoomRectangle( new Rectangle( x, 0, ARROW_WIDTH, Height ), arrow.Size ) );
			}
		}

		protected override void OnMouseMove( MouseEventArgs e )
		{
			base.OnMouseMove( e );
			StaticSlidingIcon icon = IconAt( e.Location );
			string tip = icon != null && icon.Disabled ? icon.DisabledReason : null;
			Cursor = icon != null && !icon.Disabled ? Cursors.Hand : Cursors.Default;
			if ( tip != tip_ )
			{
				tip_ = tip;
				toolTip_.SetToolTip( this, tip );
			}
		}

		protected override void OnMouseClick( MouseEventArgs e )
		{
			base.OnMouseClick( e );
			// The arrow strips are checked first; a click on a strip that cannot scroll falls
			// through to icon hit-testing.
			if ( e.X < ARROW_WIDTH && CanGoLeft )
			{
				first_--;
				Invalidate();
			}
			else if ( e.X >= Width - ARROW_WIDTH && CanGoRight )
			{
				first_++;
				Invalidate();
			}
			else
			{
				StaticSlidingIcon icon = IconAt( e.Location );
				if ( icon != null )
				{
					// RaiseClicked itself ignores disabled icons, so no check is needed here.
					icon.RaiseClicked();
				}
			}
		}

		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				// The ToolTip is a component, not a child in Controls, so it is disposed here.
				toolTip_.Dispose();
			}
			base.Dispose( disposing );
		}
	}
}
