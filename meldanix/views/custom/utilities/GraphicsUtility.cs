using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace meldanix.views.custom.utilities
{
	/// <summary>
	/// Drawing helpers: rounded rectangles, linear mapping and zoomed fitting.
	/// </summary>
	public static class GraphicsUtility
	{
		/// <summary>
		/// The corners to round; the views name each corner and side in several ways.
		/// </summary>
		[Flags]
		public enum CurveType
		{
			TopLeft = 1,
			TopRight = 2,
			BottomLeft = 4,
			BottomRight = 8,
			TOP_LEFT = TopLeft,
			UpperLeft = TopLeft,
			CurveTopLeftCorner = TopLeft,
			TOP_RIGHT = TopRight,
			UpperRight = TopRight,
			CurveTopRightCorner = TopRight,
			BOTTOM_LEFT = BottomLeft,
			LowerLeft = BottomLeft,
			CurveBottomLeftCorner = BottomLeft,
			BOTTOM_RIGHT = BottomRight,
			LowerRight = BottomRight,
			CurveBottomRightCorner = BottomRight,
			Top = TopLeft | TopRight,
			Upper = Top,
			Bottom = BottomLeft | BottomRight,
			BottomLeftBottomRight = Bottom,
			ALL = Top | Bottom
		}

		/// <summary>
		/// The outline of the rectangle with the chosen corners rounded to the radius (at most
		/// half the rectangle's smaller side).
		/// </summary>
		public static GraphicsPath RoundACorner( Rectangle r, int radius, CurveType corners )
		{
			int d = Math.Max( 1, Math.Min( 2 * radius, Math.Min( r.Width, r.Height ) ) );
			var path = new GraphicsPath();
			if ( ( corners & CurveType.TopLeft ) != 0 )
				path.AddArc( r.X, r.Y, d, d, 180, 90 );
			else
				path.AddLine( r.X, r.Y, r.X, r.Y );
			if ( ( corners & CurveType.TopRight ) != 0 )
				path.AddArc( r.Right - d, r.Y, d, d, 270, 90 );
			else
				path.AddLine( r.Right, r.Y, r.Right, r.Y );
			if ( ( corners & CurveType.BottomRight ) != 0 )
				path.AddArc( r.Right - d, r.Bottom - d, d, d, 0, 90 );
			else
				path.AddLine( r.Right, r.Bottom, r.Right, r.Bottom );
			if ( ( corners & CurveType.BottomLeft ) != 0 )
				path.AddArc( r.X, r.Bottom - d, d, d, 90, 90 );
			else
				path.AddLine( r.X, r.Bottom, r.X, r.Bottom );
			path.CloseFigure();
			return path;
		}

		/// <summary>
		/// The value moved linearly from the range [fromLow, fromHigh] to [toLow, toHigh].
		/// </summary>
		public static float Map( float value, int fromLow, int fromHigh, int toLow, int toHigh )
		{
			return toLow + ( value - fromLow ) * ( toHigh - toLow ) / (float)( fromHigh - fromLow );
		}

		/// <summary>
		/// The largest rectangle of the size's proportions that fits in the bounds, centred.
		/// </summary>
		public static Rectangle ZoomRectangle( Rectangle bounds, Size size )
		{
			float scale = Math.Min( bounds.Width / (float)size.Width, bounds.Height / (float)size.Height );
			int width = (int)( size.Width * scale );
			int height = (int)( size.Height * scale );
			return new Rectangle( bounds.X + ( bounds.Width - width ) / 2, bounds.Y + ( bounds.Height - height ) / 2, width, height );
		}
	}
}
