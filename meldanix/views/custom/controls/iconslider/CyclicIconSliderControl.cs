using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using meldanix.views.custom.utilities;

namespace meldanix.views.custom.controls.iconslider
{
	/// <summary>
	/// A ring of navigation icons of which DisplaySize show side by side, each over its title,
	/// on the BackDropImage. SetSelectedIcon turns the ring so the icon of the page shown sits in
	/// the middle, framed; a click on an icon raises its OnSlidingIconClicked.
	/// </summary>
	public class CyclicIconSliderControl : UserControl
	{
		private const int TITLE_HEIGHT = 18;

		private readonly List<CyclicSlidingIcon> icons_ = new List<CyclicSlidingIcon>();
		private int displaySize_;
		private int first_;
		private int selected_ = -1;
		private int hovered_ = -1;

		public CyclicIconSliderControl()
		{
			DoubleBuffered = true;
			SetStyle( ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true );
		}

		public Image BackDropImage { get; set; }

		/// <summary>
		/// How many icons show at once (all of them when 0 or more than there are).
		/// </summary>
		public int DisplaySize
		{
			get { return displaySize_; }
			set
			{
				displaySize_ = value;
				Invalidate();
			}
		}

		public List<CyclicSlidingIcon> SlidingIcons
		{
			get { return icons_; }
		}

		public void AddSlidingIcon( CyclicSlidingIcon icon )
		{
			icons_.Add( icon );
			Invalidate();
		}

		/// <summary>
		/// Frames the icon whose HeaderString is the one given and turns the ring to put it in the
		/// middle; no icon is framed when none has it.
		/// </summary>
		public void SetSelectedIcon( string headerString )
		{
			selected_ = icons_.FindIndex( icon => icon.HeaderString == headerString );
			if ( selected_ >= 0 )
			{
				first_ = ( selected_ - Shown / 2 + icons_.Count ) % icons_.Count;
			}
			Invalidate();
		}

		private int Shown
		{
			get { return displaySize_ <= 0 || displaySize_ > icons_.Count ? icons_.Count : displaySize_; }
		}

		private Rectangle Cell( int position )
		{
			int width = Width / Math.Max( 1, Shown );
			return new Rectangle( position * width, 0, width, Height );
		}

		private int IconAt( Point point )
		{
			for ( int position = 0; position < Shown; position++ )
			{
				if ( Cell( position ).Contains( point ) )
				{
					return ( first_ + position ) % icons_.Count;
				}
			}
			return -1;
		}

		protected override void OnPaint( PaintEventArgs e )
		{
			base.OnPaint( e );
			if ( BackDropImage != null )
			{
				e.Graphics.DrawImage( BackDropImage, ClientRectangle );
			}
			for ( int position = 0; position < Shown; position++ )
			{
				int index = ( first_ + position ) % icons_.Count;
				CyclicSlidingIcon icon = icons_[index];
				Rectangle cell = Cell( position );
				Rectangle picture = new Rectangle( cell.X, cell.Y, cell.Width, Math.Max( 1, cell.Height - TITLE_HEIGHT ) );
				Image image = icon.ImageToShow( index == hovered_ );
				if ( image != null )
				{
					e.Graphics.DrawImage( image, GraphicsUtility.ZoomRectangle( picture, image.Size ) );
				}
				TextRenderer.DrawText( e.Graphics, icon.Title, Font, new Rectangle( cell.X, cell.Bottom - TITLE_HEIGHT, cell.Width, TITLE_HEIGHT ), ForeColor,
					TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis );
				if ( index == selected_ )
				{
					e.Graphics.DrawRectangle( SystemPens.Highlight, cell.X + 1, cell.Y + 1, cell.Width - 3, cell.Height - 3 );
				}
			}
		}

		protected override void OnMouseMove( MouseEventArgs e )
		{
			base.OnMouseMove( e );
			int hovered = icons_.Count == 0 ? -1 : IconAt( e.Location );
			if ( hovered != hovered_ )
			{
				hovered_ = hovered;
				Cursor = hovered >= 0 ? Cursors.Hand : Cursors.Default;
				Invalidate();
			}
		}

		protected override void OnMouseLeave( EventArgs e )
		{
			base.OnMouseLeave( e );
			hovered_ = -1;
			Invalidate();
		}

		protected override void OnMouseClick( MouseEventArgs e )
		{
			base.OnMouseClick( e );
			int index = icons_.Count == 0 ? -1 : IconAt( e.Location );
			if ( index >= 0 )
			{
				icons_[index].RaiseClicked();
			}
		}
	}
}
