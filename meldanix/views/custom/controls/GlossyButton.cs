using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace meldanix.views.custom.controls
{
	/// <summary>
	/// A flat button with a glossy top half, drawn brighter while it is hovered. The pointer
	/// sets IsHovered, and so can its owner (to make it blink).
	/// </summary>
	public class GlossyButton : Button
	{
		private bool isHovered_;

		public GlossyButton()
		{
			FlatStyle = FlatStyle.Flat;
			FlatAppearance.BorderSize = 0;
		}

		public bool IsHovered
		{
			get { return isHovered_; }
			set
			{
				isHovered_ = value;
				Invalidate();
			}
		}

		public string ToolTipText
		{
			get { return SmartControl.GetToolTip( this ); }
			set { SmartControl.SetToolTip( this, value ); }
		}

		protected override void OnMouseEnter( EventArgs e )
		{
			base.OnMouseEnter( e );
			IsHovered = true;
		}

		protected override void OnMouseLeave( EventArgs e )
		{
			base.OnMouseLeave( e );
			IsHovered = false;
		}

		protected override void OnPaint( PaintEventArgs e )
		{
			base.OnPaint( e );
			Rectangle top = new Rectangle( 0, 0, Width, Math.Max( 1, Height / 2 ) );
			using ( var gloss = new LinearGradientBrush( top, Color.FromArgb( isHovered_ ? 140 : 70, Color.White ), Color.FromArgb( isHovered_ ? 40 : 10, Color.White ), LinearGradientMode.Vertical ) )
			{
				e.Graphics.FillRectangle( gloss, top );
			}
		}
	}
}
