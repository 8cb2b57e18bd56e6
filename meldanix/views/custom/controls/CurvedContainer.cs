using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using meldanix.views.custom.utilities;

namespace meldanix.views.custom.controls
{
	/// <summary>
	/// A box with rounded corners and a one-pixel border (BorderColor) that holds its content in
	/// CurvedPanel. The box is filled with NonGradientColor, or with a gradient from it to white
	/// when AddColorGradient is set. ContainerType says which corners are round.
	/// </summary>
	public class CurvedContainer : Panel
	{
		/// <summary>
		/// All rounds the four corners; Diagnostics the two at the top.
		/// </summary>
		public enum CurvedContainerType
		{
			All,
			Diagnostics
		}

		private readonly CurvedContainerPanel curvedPanel_ = new CurvedContainerPanel();
		private CurvedContainerType containerType_ = CurvedContainerType.All;
		private bool addColorGradient_;
		private Color nonGradientColor_ = Color.White;
		private Color borderColor_ = Color.Gray;

		public CurvedContainer()
		{
			DoubleBuffered = true;
			Padding = new Padding( 1 );
			curvedPanel_.Dock = DockStyle.Fill;
			curvedPanel_.BackColor = Color.Transparent;
			Controls.Add( curvedPanel_ );
			ShowLook();
		}

		/// <summary>
		/// The panel inside the border that holds the content.
		/// </summary>
		public CurvedContainerPanel CurvedPanel
		{
			get { return curvedPanel_; }
		}

		public CurvedContainerType ContainerType
		{
			get { return containerType_; }
			set
			{
				containerType_ = value;
				ShowLook();
			}
		}

		public bool AddColorGradient
		{
			get { return addColorGradient_; }
			set
			{
				addColorGradient_ = value;
				ShowLook();
			}
		}

		public Color NonGradientColor
		{
			get { return nonGradientColor_; }
			set
			{
				nonGradientColor_ = value;
				ShowLook();
			}
		}

		public Color BorderColor
		{
			get { return borderColor_; }
			set
			{
				borderColor_ = value;
				ShowLook();
			}
		}

		public override Size GetPreferredSize( Size proposedSize )
		{
			Size inner = curvedPanel_.GetPreferredSize( proposedSize );
			return new Size( inner.Width + Padding.Horizontal, inner.Height + Padding.Vertical );
		}

		private void ShowLook()
		{
			CurvedContainerPanel.CurveType corners = containerType_ == CurvedContainerType.All
				? CurvedContainerPanel.CurveType.UpperLeft | CurvedContainerPanel.CurveType.UpperRight | CurvedContainerPanel.CurveType.LowerLeft | CurvedContainerPanel.CurveType.LowerRight
				: CurvedContainerPanel.CurveType.UpperLeft | CurvedContainerPanel.CurveType.UpperRight;
			curvedPanel_.Curve = corners;
			curvedPanel_.BackgroundColor = nonGradientColor_;
			curvedPanel_.GradientBackgroundColorStart = nonGradientColor_;
			curvedPanel_.GradientBackgroundColorEnd = Color.White;
			curvedPanel_.BrushType = addColorGradient_ ? CurvedContainerPanel.BRUSH_TYPE.LINEAR_GRADIENT : CurvedContainerPanel.BRUSH_TYPE.SOLID;
			Invalidate();
		}

		protected override void OnPaint( PaintEventArgs e )
		{
			base.OnPaint( e );
			if ( Width < 2 || Height < 2 )
			{
				return;
			}
			// The border follows the inner panel's curve, one pixel outside it.
			e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
			using ( var path = GraphicsUtility.RoundACorner( new Rectangle( 0, 0, Width - 1, Height - 1 ), 9, (GraphicsUtility.CurveType)curvedPanel_.Curve ) )
			using ( var pen = new Pen( borderColor_ ) )
			{
				e.Graphics.DrawPath( pen, path );
			}
		}
	}
}
