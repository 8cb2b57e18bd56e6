using System.Collections.Generic;
using asapi;

namespace meldanix.models.sysinfo.page
{
	/// <summary>
	/// Walks one system-information page over the engine's devices and hands it to a handler. A
	/// page is a list of device types, one section each, listing every device of the type with its
	/// properties (child properties nested inside their parent). The extended page, which is also
	/// the page of an unknown name and of the iterator without one, has a section for every device
	/// type the machine has, in the engine's order. A type the machine lacks gives no section.
	/// </summary>
	public class SysinfoPageIterator
	{
		public const string ExtendedPage = "sysinfo-extended";

		private static readonly Dictionary<string, string[]> pages = new Dictionary<string, string[]>
		{
			{ "sysinfo", new[] { "OEMInfo", "OperatingSystem", "CPU", "Memory", "HardDrive", "Optical", "VideoCard", "SoundCard", "NetworkCard" } },
			{ "sysinfo-profiler", new[] { "OEMInfo", "OperatingSystem", "CPU", "Memory" } },
			{ "sysinfo-hp-gaming-left", new[] { "CPU", "Memory", "VideoCard" } },
			{ "sysinfo-hp-gaming-right", new[] { "HardDrive", "NetworkCard", "OperatingSystem" } },
		};

		private readonly ISysinfoPageHandler handler_;
		private readonly string page_;

		public SysinfoPageIterator( ISysinfoPageHandler handler ) : this( handler, ExtendedPage )
		{
		}

		public SysinfoPageIterator( ISysinfoPageHandler handler, string page )
		{
			handler_ = handler;
			page_ = page;
		}

		public void Iterate()
		{
			foreach ( DeviceCapability type in SectionTypes() )
			{
				List<Device> devices = new List<Device>();
				uint at = 0;
				Device d;
				while ( ( d = asapicsharp.iterateDevices( ref at, type ) ) != null )
				{
					devices.Add( d );
				}
				if ( devices.Count == 0 )
				{
					continue;
				}
				handler_.HandleSection( type.localizedDescription(), type.iconName(), type.toString() );
				foreach ( Device device in devices )
				{
					handler_.HandleDevice( device.name() );
					for ( DeviceProperty p = device.firstProperty( PropertyCategory.ALL() ); p != null; p = device.nextProperty() )
					{
						Property( p );
					}
					handler_.EndDevice();
				}
				handler_.EndSection();
			}
			handler_.IterationCompleted();
		}

		private void Property( DeviceProperty p )
		{
			if ( p.category().isCapable( PropertyCategory.Internal() ) )
			{
				return;
			}
			handler_.HandleProperty( p.localizedName(), p.value().toString() );
			for ( int i = 0; i < (int)p.childPropertyCount(); i++ )
			{
				Property( p.childProperty( i ) );
			}
			handler_.EndProperty();
		}

		/// <summary>
		/// The device types of the page, each once.
		/// </summary>
		private List<DeviceCapability> SectionTypes()
		{
			List<DeviceCapability> types = new List<DeviceCapability>();
			string[] names;
			if ( page_ != null && pages.TryGetValue( page_, out names ) )
			{
				foreach ( string name in names )
				{
					types.Add( new DeviceCapability( name ) );
				}
				return types;
			}
			List<string> seen = new List<string>();
			for ( uint i = 0; i < asapicsharp.deviceCount(); i++ )
			{
				DeviceCapability type = asapicsharp.deviceByIndex( i ).deviceType();
				if ( !seen.Contains( type.toString() ) )
				{
					seen.Add( type.toString() );
					types.Add( type );
				}
			}
			return types;
		}
	}
}
