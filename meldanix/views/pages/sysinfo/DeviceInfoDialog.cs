/*
 * Builds a window listing one device's properties. The constructor walks the device's top-level
 * properties with firstProperty and nextProperty and hands each to Add, which recurses into the
 * children and raises the indent level by one per generation. The table is docked at the top of an
 * auto-scrolling panel, so a long list scrolls while the button row stays docked at the bottom.
 */
using System.Drawing;
using System.Windows.Forms;
using asapi;
using meldanix.models.properties;
using meldanix.models.sysinfo.page;

namespace meldanix.views.pages.sysinfo
{
	/// <summary>
	/// A dialog with one device's system information: its name and each of its properties (child
	/// properties indented under their parent), and an OK button that closes it.
	/// </summary>
	public class DeviceInfoDialog : Form
	{
		public DeviceInfoDialog( Device device )
		{
			Text = MeldanixLocalization.GetString( "deviceInformation" );
			StartPosition = FormStartPosition.CenterParent;
			ShowInTaskbar = false;
			MinimizeBox = false;
			MaximizeBox = false;
			Size = new Size( 480, 400 );

			Panel scrolling = new Panel { Dock = DockStyle.Fill, AutoScroll = true };
			DeviceSysinfoTable table = new DeviceSysinfoTable( device.name(), device.deviceType().iconName() );
			table.Dock = DockStyle.Top;
			// The loop ends when nextProperty returns null, continuing the walk that firstProperty
			// started.
			for ( DeviceProperty p = device.firstProperty( PropertyCategory.ALL() ); p != null; p = device.nextProperty() )
			{
				Add( table, p, 0 );
			}
			scrolling.Controls.Add( table );

			Button ok = new Button { Text = MeldanixLocalization.GetString( "MessageBox.OK" ), DialogResult = DialogResult.OK, Anchor = AnchorStyles.Right };
			FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
			buttons.Controls.Add( ok );
			AcceptButton = ok;
			// One button serves as both accept and cancel, so Enter and Escape both close the
			// dialog with DialogResult.OK.
			CancelButton = ok;

			Controls.Add( scrolling );
			Controls.Add( buttons );
		}

		private static void Add( DeviceSysinfoTable table, DeviceProperty p, int level )
		{
			// Returning before the child loop hides an internal property's whole subtree, children
			// included.
			if ( p.category().isCapable( PropertyCategory.Internal() ) )
			{
				return;
			}
			table.AddProperty( p.localizedName(), p.value().toString(), level );
			for ( int i = 0; i < (int)p.childPropertyCount(); i++ )
			{
				Add( table, p.childProperty( i ), level + 1 );
			}
		}
	}
}
