using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;

namespace meldanix.controllers.actions.testing
{
	/// <summary>
	/// One benchmark's history on the benchmarks page: its title (Text) over a line through its
	/// values in date order, the oldest on the left, each placed by its date. A step that went the
	/// good way (up when UpIsGood, down otherwise) or stayed is drawn green, one that went the bad
	/// way red; the newest value is a filled dot. The lowest and highest values label the left
	/// side, the first and last dates the bottom. Pointing at a value shows the text it came with.
	/// </summary>
	public class BenchmarkGraph : Control
	{
		private class Value
		{
			public DateTime Date;
			public float Number;
			public string ToolTip;
		}

		private static readonly Color GoodColor = Color.ForestGreen;
		private static readonly Color BadColor = Color.Firebrick;
		private const int DotRadius = 3;
		private const int HoverDistance = 8;

		private readonly List<Value> values_ = new List<Value>();
		private readonly ToolTip toolTip_ = new ToolTip();
		private bool upIsGood_;
		private int hovered_ = -1;

		public BenchmarkGraph()
		{
			SetStyle( ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
				| ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true );
			// A background of its own, not the page's, so the labels in ForeColor show in every skin.
			BackColor = Color.White;
		}

		/// <summary>
		/// Whether a higher value is the better one.
		/// </summary>
		public bool UpIsGood
		{
			get { return upIsGood_; }
			set
			{
				upIsGood_ = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Adds a value measured at date, with the text shown when it is pointed at. Values may come
		/// in any order; those of one date keep the order they came in. float.MinValue (the page's
		/// mark for a result that is not a number) is left out.
		/// </summary>
		public void AddValueForDate( DateTime date, float value, string toolTip )
		{
			if ( value == float.MinValue )
			{
				return;
			}
			int at = values_.FindLastIndex( v => v.Date <= date ) + 1;
			values_.Insert( at, new Value { Date = date, Number = value, ToolTip = toolTip } );
			Invalidate();
		}

		protected override void OnTextChanged( EventArgs e )
		{
			base.OnTextChanged( e );
			Invalidate();
		}

		private float Lowest()
		{
			float lowest = float.MaxValue;
			foreach ( Value v in values_ )
			{
				lowest = Math.Min( lowest, v.Number );
			}
			return lowest;
		}

		private float Highest()
		{
			float highest = float.MinValue;
			foreach ( Value v in values_ )
			{
				highest = Math.Max( highest, v.Number );
			}
			return highest;
		}

		private static string Label( float number )
		{
			return number.ToString( "0.##", CultureInfo.CurrentCulture );
		}

		/// <summary>
		/// The area the values are drawn in: below the title, right of the value labels, above the
		/// date labels.
		/// </summary>
		private Rectangle Plot()
		{
			int labelWidth = 0;
			if ( values_.Count > 0 )
			{
				labelWidth = Math.Max( TextRenderer.MeasureText( Label( Lowest() ), Font ).Width, TextRenderer.MeasureText( Label( Highest() ), Font ).Width );
			}
			int left = labelWidth + 6;
			int top = Font.Height + 10;
			int right = Width - 8;
			int bottom = Height - Font.Height - 8;
			return Rectangle.FromLTRB( left, top, Math.Max( left + 1, right ), Math.Max( top + 1, bottom ) );
		}

		/// <summary>
		/// Where each value is drawn: across by its date between the first and the last (in the
		/// middle when they are all of one date), up by its number between the lowest and the
		/// highest (in the middle when they are all one number).
		/// </summary>
		private PointF[] Positions( Rectangle plot )
		{
			PointF[] points = new PointF[values_.Count];
			if ( values_.Count == 0 )
			{
				return points;
			}
			float lowest = Lowest();
			float highest = Highest();
			long first = values_[0].Date.Ticks;
			long span = values_[values_.Count - 1].Date.Ticks - first;
			for ( int i = 0; i < values_.Count; i++ )
			{
				float x = span == 0 ? plot.Left + plot.Width / 2f : plot.Left + (float)( plot.Width * (double)( values_[i].Date.Ticks - first ) / span );
				float y = highest == lowest ? plot.Top + plot.Height / 2f : plot.Bottom - plot.Height * ( values_[i].Number - lowest ) / ( highest - lowest );
				points[i] = new PointF( x, y );
			}
			return points;
		}

		protected override void OnPaint( PaintEventArgs e )
		{
			base.OnPaint( e );
			Graphics g = e.Graphics;
			TextRenderer.DrawText( g, Text, Font, new Point( 0, 0 ), ForeColor );

			Rectangle plot = Plot();
			using ( Pen axis = new Pen( Color.Gray ) )
			{
				g.DrawLine( axis, plot.Left, plot.Top, plot.Left, plot.Bottom );
				g.DrawLine( axis, plot.Left, plot.Bottom, plot.Right, plot.Bottom );
			}
			if ( values_.Count == 0 )
			{
				return;
			}

			PointF[] points = Positions( plot );
			float lowest = Lowest();
			float highest = Highest();
			using ( Pen grid = new Pen( Color.LightGray ) )
			{
				grid.DashStyle = DashStyle.Dot;
				foreach ( float number in highest == lowest ? new[] { lowest } : new[] { lowest, highest } )
				{
					int y = (int)points[values_.FindIndex( v => v.Number == number )].Y;
					g.DrawLine( grid, plot.Left, y, plot.Right, y );
					Rectangle label = new Rectangle( 0, y - Font.Height / 2, plot.Left - 4, Font.Height );
					TextRenderer.DrawText( g, Label( number ), Font, label, ForeColor, TextFormatFlags.Right | TextFormatFlags.VerticalCenter );
				}
			}

			Rectangle dates = new Rectangle( plot.Left, plot.Bottom + 4, plot.Width, Font.Height );
			TextRenderer.DrawText( g, values_[0].Date.ToShortDateString(), Font, dates, ForeColor, TextFormatFlags.Left );
			if ( values_[values_.Count - 1].Date.Date != values_[0].Date.Date )
			{
				TextRenderer.DrawText( g, values_[values_.Count - 1].Date.ToShortDateString(), Font, dates, ForeColor, TextFormatFlags.Right );
			}

			g.SmoothingMode = SmoothingMode.AntiAlias;
			for ( int i = 1; i < values_.Count; i++ )
			{
				float change = values_[i].Number - values_[i - 1].Number;
				bool good = upIsGood_ ? change >= 0 : change <= 0;
				using ( Pen line = new Pen( good ? GoodColor : BadColor, 2 ) )
				{
					g.DrawLine( line, points[i - 1], points[i] );
				}
			}
			using ( Pen dot = new Pen( ForeColor ) )
			using ( Brush fill = new SolidBrush( ForeColor ) )
			{
				for ( int i = 0; i < points.Length; i++ )
				{
					RectangleF circle = new RectangleF( points[i].X - DotRadius, points[i].Y - DotRadius, 2 * DotRadius, 2 * DotRadius );
					if ( i == points.Length - 1 )
					{
						g.FillEllipse( fill, circle );
					}
					else
					{
						g.DrawEllipse( dot, circle );
					}
				}
			}
		}

		/// <summary>
		/// Shows the text of the value nearest across to the pointer, within a few pixels.
		/// </summary>
		protected override void OnMouseMove( MouseEventArgs e )
		{
			base.OnMouseMove( e );
			PointF[] points = Positions( Plot() );
			int nearest = -1;
			for ( int i = 0; i < points.Length; i++ )
			{
				float distance = Math.Abs( points[i].X - e.X );
				if ( distance <= HoverDistance && ( nearest < 0 || distance < Math.Abs( points[nearest].X - e.X ) ) )
				{
					nearest = i;
				}
			}
			if ( nearest != hovered_ )
			{
				hovered_ = nearest;
				toolTip_.SetToolTip( this, nearest < 0 ? null : values_[nearest].ToolTip );
			}
		}

		protected override void OnMouseLeave( EventArgs e )
		{
			base.OnMouseLeave( e );
			hovered_ = -1;
			toolTip_.SetToolTip( this, null );
		}

		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				toolTip_.Dispose();
			}
			base.Dispose( disposing );
		}
	}
}
