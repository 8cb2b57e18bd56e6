using System.Drawing;
using System.Windows.Forms;
using asapi;
using meldanix.models.properties;

namespace meldanix.views.custom.controls
{
	/// <summary>
	/// The heading of a device or a category on the test pages: its icon, then its type and
	/// name ("Hard Drive - ST500"), or the category's title; TitleStyle shows the text in the
	/// title font.
	/// </summary>
	public class DeviceHeaderControl : UserControl
	{
		private readonly DynamicPictureBox icon_ = new DynamicPictureBox();
		private readonly SmartLabel label_ = new SmartLabel();

		public DeviceHeaderControl( Device device )
			: this( device.deviceType().iconName(), device.deviceType().localizedDescription() + " - " + device.name() )
		{
		}

		public DeviceHeaderControl( CategoryNode categoryNode )
			: this( categoryNode.icon(), categoryNode.title() )
		{
		}

		private DeviceHeaderControl( string iconName, string text )
		{
			AutoSize = true;
			AutoSizeMode = AutoSizeMode.GrowAndShrink;
			var table = new DoubleBufferedTableLayoutPanel();
			table.AutoSize = true;
			table.Dock = DockStyle.Fill;
			table.ColumnCount = 2;
			table.RowCount = 1;
			icon_.Size = new Size( 32, 32 );
			icon_.Image = ImageManager.GetImage32( iconName );
			label_.AutoSize = true;
			label_.Anchor = AnchorStyles.Left;
			label_.Text = text;
			table.Controls.Add( icon_, 0, 0 );
			table.Controls.Add( label_, 1, 0 );
			Controls.Add( table );
		}

		public bool TitleStyle
		{
			get { return label_.TitleStyle; }
			set { label_.TitleStyle = value; }
		}
	}
}
