using System;
using System.Collections.Generic;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Windows.Forms;
using meldanix.models.properties;
using meldanix.views.custom.controls;
using meldanix.views.custom.utilities;

namespace meldanix.apps.networkapp
{
	/// <summary>
	/// Network troubleshooting: each network adapter of the machine (loopback and tunnels left
	/// out) with its addresses and what keeps it off the network, looked for in this order: the
	/// adapter is not up (no cable or wireless link); it has only self-assigned addresses
	/// (169.254.x.x, fe80::), so the network gave it none; it has no gateway, so it reaches its
	/// local network only; otherwise it is connected. "Test again" looks at the adapters again.
	/// </summary>
	public class NetworkApp : UserControl
	{
		public enum Finding
		{
			Connected,
			NoLink,
			NoAddress,
			NoGateway
		}

		private readonly DoubleBufferedTableLayoutPanel table_ = new DoubleBufferedTableLayoutPanel();

		public NetworkApp()
		{
			Padding = new Padding( 12 );
			table_.Dock = DockStyle.Fill;
			table_.AutoScroll = true;
			table_.ColumnCount = 1;
			table_.ColumnStyles.Add( new ColumnStyle( SizeType.Percent, 100F ) );
			Controls.Add( table_ );

			SmartButton again = new SmartButton();
			again.Text = MeldanixLocalization.GetString( "retest" );
			again.AutoSize = true;
			again.Dock = DockStyle.Bottom;
			again.Click += delegate { ShowAdapters(); };
			Controls.Add( again );
			ShowAdapters();
		}

		/// <summary>
		/// What keeps an adapter in this state off the network.
		/// </summary>
		public static Finding Diagnose( OperationalStatus status, IEnumerable<IPAddress> addresses, IEnumerable<IPAddress> gateways )
		{
			if ( status != OperationalStatus.Up )
			{
				return Finding.NoLink;
			}
			bool ownAddress = false;
			foreach ( IPAddress address in addresses )
			{
				ownAddress |= !IsSelfAssigned( address );
			}
			if ( !ownAddress )
			{
				return Finding.NoAddress;
			}
			foreach ( IPAddress gateway in gateways )
			{
				if ( !gateway.Equals( IPAddress.Any ) && !gateway.Equals( IPAddress.IPv6Any ) )
				{
					return Finding.Connected;
				}
			}
			return Finding.NoGateway;
		}

		private static bool IsSelfAssigned( IPAddress address )
		{
			if ( address.AddressFamily == AddressFamily.InterNetworkV6 )
			{
				return address.IsIPv6LinkLocal;
			}
			byte[] bytes = address.GetAddressBytes();
			return bytes[0] == 169 && bytes[1] == 254;
		}

		private void ShowAdapters()
		{
			table_.SuspendLayout();
			while ( table_.Controls.Count > 0 )
			{
				table_.Controls[0].Dispose();
			}
			table_.RowStyles.Clear();
			table_.RowCount = 0;

			SmartLabel title = AddLabel( MeldanixLocalization.GetString( "Diagntools.category.troubleshoot.network" ) );
			title.SmartFont = new SmartFont( SmartFontSize.Header1, SmartFontStyle.Bold );

			NetworkInterface[] adapters;
			try
			{
				adapters = NetworkInterface.GetAllNetworkInterfaces();
			}
			catch ( NetworkInformationException )
			{
				adapters = new NetworkInterface[0];
			}
			int shown = 0;
			foreach ( NetworkInterface adapter in adapters )
			{
				if ( adapter.NetworkInterfaceType == NetworkInterfaceType.Loopback || adapter.NetworkInterfaceType == NetworkInterfaceType.Tunnel )
				{
					continue;
				}
				IPInterfaceProperties properties = adapter.GetIPProperties();
				List<IPAddress> addresses = new List<IPAddress>();
				foreach ( UnicastIPAddressInformation address in properties.UnicastAddresses )
				{
					addresses.Add( address.Address );
				}
				List<IPAddress> gateways = new List<IPAddress>();
				foreach ( GatewayIPAddressInformation gateway in properties.GatewayAddresses )
				{
					gateways.Add( gateway.Address );
				}

				SmartLabel name = AddLabel( adapter.Description == adapter.Name ? adapter.Name : adapter.Name + " - " + adapter.Description );
				name.Name = adapter.Name;
				name.SmartFont = new SmartFont( SmartFontSize.Normal, SmartFontStyle.Bold );
				AddLabel( MeldanixLocalization.GetString( "NetworkApp." + Diagnose( adapter.OperationalStatus, addresses, gateways ) ) );
				if ( addresses.Count > 0 )
				{
					AddLabel( String.Join( ", ", addresses.ConvertAll( address => address.ToString() ).ToArray() ) );
				}
				shown++;
			}
			if ( shown == 0 )
			{
				AddLabel( MeldanixLocalization.GetString( "NetworkApp.NoAdapters" ) );
			}
			table_.ResumeLayout();
		}

		private SmartLabel AddLabel( string text )
		{
			SmartLabel label = new SmartLabel();
			label.AutoSize = true;
			label.Text = text;
			table_.Controls.Add( label, 0, table_.RowCount++ );
			return label;
		}
	}
}
