using System.Drawing;
using System.Windows.Forms;

namespace meldanix.views.custom.controls
{
	/// <summary>
	/// A page frame of three parts the pages fill: a coloured bar down the left (LeftBar), a
	/// rounded header across the top (Header, sized to its content) and the body under it
	/// (Body). CollapeBody hides the body, leaving the header.
	/// </summary>
	public class MultiColorCompositePanel : DoubleBufferedPanel
	{
		private readonly DoubleBufferedPanel leftBar_ = new DoubleBufferedPanel();
		private readonly CurvedContainerPanel header_ = new CurvedContainerPanel();
		private readonly DoubleBufferedPanel body_ = new DoubleBufferedPanel();

		public MultiColorCompositePanel()
		{
			leftBar_.Dock = DockStyle.Left;
			leftBar_.Width = 8;
			leftBar_.BackColor = Color.FromArgb( 0x33, 0x66, 0x99 );
			header_.Dock = DockStyle.Top;
			header_.AutoSize = true;
			header_.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			header_.MinimumSize = new Size( 0, 24 );
			header_.Curve = CurvedContainerPanel.CurveType.UpperLeft | CurvedContainerPanel.CurveType.UpperRight;
			body_.Dock = DockStyle.Fill;
			body_.AutoScroll = true;
			Controls.Add( body_ );
			Controls.Add( header_ );
			Controls.Add( leftBar_ );
		}

		public Panel LeftBar
		{
			get { return leftBar_; }
		}

		public CurvedContainerPanel Header
		{
			get { return header_; }
		}

		public Panel Body
		{
			get { return body_; }
		}

		public bool CollapeBody
		{
			get { return !body_.Visible; }
			set { body_.Visible = !value; }
		}
	}
}
