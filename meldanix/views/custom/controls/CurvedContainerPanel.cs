using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using meldanix.views.custom.utilities;

namespace meldanix.views.custom.controls
{
	/// <summary>
	/// A double-buffered panel whose background is a rectangle with the corners Curve names
	/// rounded, filled as BrushType says: one colour (BackgroundColor), a top-to-bottom gradient
	/// (GradientBackgroundColorStart to End), or the CustomBrush when one is given. Outside the
	/// curve the panel's BackColor shows.
	/// </summary>
	public class CurvedContainerPanel : DoubleBufferedPanel
	{
		/// <summary>
		/// The corners to round; the values are GraphicsUtility.CurveType's.
		/// </summary>
		[Flags]
		public enum CurveType
		{
			UpperLeft = GraphicsUtility.CurveType.TopLeft,
			UpperRight = GraphicsUtility.CurveType.TopRight,
			LowerLeft = GraphicsUtility.CurveType.BottomLeft,
			LowerRight = GraphicsUtility.CurveType.BottomRight
		}

		public enum BRUSH_TYPE
		{
			SOLID,
			SOLID_COLOR = SOLID,
			LINEAR_GRADIENT
		}

		private const int RADIUS = 8;

		private CurveType curve_ = CurveType.UpperLeft | CurveType.UpperRight | CurveType.LowerLeft | CurveType.LowerRight;
		private BRUSH_TYPE brushType_ = BRUSH_TYPE.SOLID;
		private Color backgroundColor_ = Color.White;
		private Color gradientStart_ = Color.White;
		private Color gradientEnd_ = Color.Gainsboro;
		private Brush customBrush_;

		public CurvedContainerPanel()
		{
			SetStyle( ControlStyles.ResizeRedraw, true );
		}

		public CurvedContainerPanel( IContainer container ) : this()
		{
			container.Add( this );
		}

		public CurveType Curve
		{
			get { return curve_; }
			set
			{
				curve_ = value;
				Invalidate();
			}
		}

		public BRUSH_TYPE BrushType
		{
			get { return brushType_; }
			set
			{
				brushType_ = value;
				Invalidate();
			}
		}

		public Color BackgroundColor
		{
			get { return backgroundColor_; }
			set
			{
				backgroundColor_ = value;
				Invalidate();
			}
		}

		public Color GradientBackgroundColorStart
		{
			get { return gradientStart_; }
			set
			{
				gradientStart_ = value;
				Invalidate();
			}
		}

		public Color GradientBackgroundColorEnd
		{
			get { return gradientEnd_; }
			set
			{
				gradientEnd_ = value;
				Invalidate();
			}
		}

		/// <summary>
		/// A brush that fills the curve in place of BrushType's; null for none.
		/// </summary>
		public Brush CustomBrush
		{
			get { return customBrush_; }
			set
			{
				customBrush_ = value;
				Invalidate();
			}
		}

		protected override void OnPaintBackground( PaintEventArgs e )
		{
			base.OnPaintBackground( e );
			Rectangle bounds = new Rectangle( 0, 0, Width - 1, Height - 1 );
			if ( bounds.Width <= 0 || bounds.Height <= 0 )
			{
				return;
			}
			e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
			using ( GraphicsPath path = GraphicsUtility.RoundACorner( bounds, RADIUS, (GraphicsUtility.CurveType)curve_ ) )
			{
				if ( customBrush_ != null )
				{
					e.Graphics.FillPath( customBrush_, path );
				}
				else if ( brushType_ == BRUSH_TYPE.LINEAR_GRADIENT )
				{
					using ( var brush = new LinearGradientBrush( bounds, gradientStart_, gradientEnd_, LinearGradientMode.Vertical ) )
					{
						e.Graphics.FillPath( brush, path );
					}
				}
				else
				{
					using ( var brush = new SolidBrush( backgroundColor_ ) )
					{
						e.Graphics.FillPath( brush, path );
					}
				}
			}
		}
	}
}
