using System;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using AGaugeApp;
using meldanix.systemmonitor.ui;
using Xunit;

namespace Meldanix.Tests
{
	public class SystemMonitorTests : IDisposable
	{
		// The SMClientBridgeCpp stand-in's calls of its own, by which a test hands it a device
		// tree; the program never makes them, so its start sees a root with no children.
		[DllImport( "SMClientBridgeCpp.dll" )]
		private static extern int standInAddDevice( int parent, string type, string key, string localizedName, string locator );

		[DllImport( "SMClientBridgeCpp.dll" )]
		private static extern bool standInAddProperty( int device, string key, string localizedKey, string value, string valueType, string locator );

		[DllImport( "SMClientBridgeCpp.dll" )]
		private static extern void standInClearDevices();

		private const int Root = 0;

		/// <summary>
		/// Captured when the instance is created, before the constructor changes the culture, so
		/// Dispose can restore it.
		/// </summary>
		private readonly CultureInfo oldCulture_ = Thread.CurrentThread.CurrentCulture;

		public SystemMonitorTests()
		{
			// MemoryDisplay formats its numbers in the current culture.
			Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
			// Each test gets a fresh instance, so clearing here stops one test's devices from
			// leaking into the next.
			standInClearDevices();
		}

		public void Dispose()
		{
			standInClearDevices();
			Thread.CurrentThread.CurrentCulture = oldCulture_;
		}

		/// <summary>
		/// Adds a device and its properties, given as key, value and value type.
		/// </summary>
		private static int AddDevice( int parent, string type, string name, string locator, params string[] properties )
		{
			// The locator is passed as the device key as well as its locator, so every device
			// needs a distinct locator.
			int device = standInAddDevice( parent, type, locator, name, locator );
			Assert.True( device > 0 );
			// Properties come in triples of key, value and value type; a length that is not a
			// multiple of three makes properties[i + 1] or [i + 2] throw.
			for ( int i = 0; i < properties.Length; i += 3 )
			{
				// The key doubles as the localized key, and the property's locator is the device
				// locator plus "/" plus the key, e.g. "cpu0/core0/PercentUsage".
				Assert.True( standInAddProperty( device, properties[i], properties[i], properties[i + 1], properties[i + 2], locator + "/" + properties[i] ) );
			}
			return device;
		}

		/// <summary>
		/// One CPU with two cores, the memory, one drive with two volumes.
		/// </summary>
		private static void HandTree( string firstCoreUsage, bool temperatures = true )
		{
			int cpus = AddDevice( Root, "SYSTEM_CPU", "Processors", "cpus" );
			// The doubled spaces and the tab in the name let TheFormShowsTheDevicesOfTheTree check
			// that the display collapses them to single spaces.
			int cpu = AddDevice( cpus, "CPU", "Intel(R)  Core(TM)\ti5 CPU  750", "cpu0",
				"CPUID", "GenuineIntel 106E5", "STRING",
				"PercentUsage", "42", "INT",
				"CurrentSpeed", "2.67 GHz", "STRING" );
			int core0 = AddDevice( cpu, "CORE", "Core 0", "cpu0/core0", "PercentUsage", firstCoreUsage, "INT" );
			int core1 = AddDevice( cpu, "CORE", "Core 1", "cpu0/core1", "PercentUsage", "55", "INT" );
			AddDevice( Root, "SYSTEM_MEMORY", "Memory", "memory",
				"TotalCapacityMB", "8192", "DOUBLE",
				"UsedCapacityMB", "3072.5", "DOUBLE",
				"PercentCapacityUsed", "37", "INT" );
			int drive = AddDevice( Root, "HARDDRIVE", "ST3500418AS", "disk0", "TotalCapacityMB", "476940", "DOUBLE" );
			AddDevice( drive, "VOLUME", "C:", "disk0/c",
				"DriveLetter", "C", "STRING",
				"Name", "System", "STRING",
				"TotalCapacityMB", "102400", "DOUBLE",
				"PercentCapacityUsed", "64", "INT" );
			AddDevice( drive, "VOLUME", "D:", "disk0/d",
				"DriveLetter", "D", "STRING",
				"Name", "Data", "STRING",
				"TotalCapacityMB", "374540", "DOUBLE",
				"PercentCapacityUsed", "12", "INT" );
			// Temperatures go only to the two cores and the drive, never to the volumes, and are
			// added after the devices exist.
			if ( temperatures )
			{
				Assert.True( standInAddProperty( core0, "TemperatureCelsius", "TemperatureCelsius", "49", "INT", "cpu0/core0/TemperatureCelsius" ) );
				Assert.True( standInAddProperty( core1, "TemperatureCelsius", "TemperatureCelsius", "53", "INT", "cpu0/core1/TemperatureCelsius" ) );
				Assert.True( standInAddProperty( drive, "TemperatureCelsius", "TemperatureCelsius", "38", "INT", "disk0/TemperatureCelsius" ) );
			}
		}

		/// <summary>
		/// Runs the program's Main, as a start with these arguments does.
		/// </summary>
		private static void RunMain( params string[] args )
		{
			try
			{
				// The entry point is invoked with the argument array as its single parameter, as
				// Main(string[]) expects.
				typeof( SystemMonitorForm ).Assembly.EntryPoint.Invoke( null, new object[] { args } );
			}
			catch ( TargetInvocationException e )
			{
				// Rethrowing the inner exception keeps its own type and stack trace, so
				// Assert.Throws<Exception> sees what Main threw rather than the reflection
				// wrapper.
				ExceptionDispatchInfo.Capture( e.InnerException ).Throw();
			}
		}

		private static Control Find( Control parent, string name, int index = 0 )
		{
			// Searches all descendants; index picks among several controls of the same name, and
			// too few matches throws.
			return parent.Controls.Find( name, true )[index];
		}

		private static string Odometer( Control cpu, int column, int row )
		{
			// Column 1 holds a core's usage and column 2 its temperature; row 1 is core 0 and row
			// 2 is core 1.
			return ( (TableLayoutPanel)Find( cpu, "m_usageTempTable" ) ).GetControlFromPosition( column, row ).Text;
		}

		[Fact]
		public void AStartWithTheStandInsDefaultTreeReportsTheFailedLicence()
		{
			int boxes = 0;
			string caption = null;
			using ( var closer = new System.Windows.Forms.Timer { Interval = 200 } )
			{
				// The timer ticks only while Main runs a message loop; each tick closes at most
				// one open form and counts it, so a second window would raise the count above one.
				closer.Tick += delegate {
					foreach ( Form form in Application.OpenForms )
					{
						boxes++;
						caption = form.Text;
						form.Close();
						break;
					}
				};
				closer.Start();
				RunMain();
			}

			Assert.Equal( 1, boxes );
			Assert.Equal( "License authentication failed", caption );
		}

		[Fact]
		public void TheFormShowsTheDevicesOfTheTree()
		{
			// Core 0's usage is set to 30 here, apart from the CPU's own 42, so the gauge and the
			// table can be told apart.
			HandTree( "30" );

			using ( var form = new SystemMonitorForm( new Controller() ) )
			{
				Control.ControlCollection items = Find( form, "m_gaugesPanel" ).Controls;
				// Four headers, each followed by its displays: CPU, memory, the drive and its two
				// volumes.
				Assert.Equal( 8, items.Count );
				Assert.Equal( new[] { "CPU", "CpuDisplay", "Memory", "MemoryDisplay", "Drives", "HardDriveDisplay", "VolumeDisplay", "VolumeDisplay" },
					new[] { items[0].Text, items[1].Name, items[2].Text, items[3].Name, items[4].Text, items[5].Name, items[6].Name, items[7].Name } );

				Control cpu = Find( form, "CpuDisplay" );
				Assert.Equal( "Intel(R) Core(TM) i5 CPU 750", Find( cpu, "m_mainCpuLabel" ).Text );
				Assert.Equal( "GenuineIntel 106E5", Find( cpu, "m_cpuIdValue" ).Text );
				Assert.Equal( 42f, ( (AGauge)Find( cpu, "aGauge1" ) ).Value );
				Assert.Equal( new[] { "30", "49", "55", "53" },
					new[] { Odometer( cpu, 1, 1 ), Odometer( cpu, 2, 1 ), Odometer( cpu, 1, 2 ), Odometer( cpu, 2, 2 ) } );

				Control memory = Find( form, "MemoryDisplay" );
				// The total of 8192 is shown with one decimal and the used 3072.5 with two, in the
				// invariant culture set by the constructor.
				Assert.Equal( "8192.0 MB", Find( memory, "m_totalDataLabel" ).Text );
				Assert.Equal( "3072.50 MB", Find( memory, "m_usedDataLabel" ).Text );
				Assert.Equal( "37%", Find( memory, "m_percentageLabel" ).Text );

				Control drive = Find( form, "HardDriveDisplay" );
				Assert.Equal( "ST3500418AS", Find( drive, "m_nameValueLabel" ).Text );
				// 476940 MB / 1024 = 465.76 GB, shown rounded to 465.8.
				Assert.Equal( "465.8 GB", Find( drive, "m_capValueLabel" ).Text );
				Assert.Equal( "38°C", Find( drive, "m_tempValueLabel" ).Text );

				Control c = Find( form, "VolumeDisplay", 0 );
				Control d = Find( form, "VolumeDisplay", 1 );
				// Volume sizes are MB / 1024 after the volume's Name and two spaces: 102400 gives
				// 100.0 GB, and 374540 gives 365.76, shown as 365.8.
				Assert.Equal( new[] { "C:", "System  100.0 GB", "64%" },
					new[] { Find( c, "m_volumeLabel" ).Text, Find( c, "m_volumeSizeLabel" ).Text, Find( c, "m_percentageLabel" ).Text } );
				Assert.Equal( new[] { "D:", "Data  365.8 GB", "12%" },
					new[] { Find( d, "m_volumeLabel" ).Text, Find( d, "m_volumeSizeLabel" ).Text, Find( d, "m_percentageLabel" ).Text } );
			}
		}

		[Fact]
		public void AVolumeWithNoDriveLetterIsShownByItsName()
		{
			HandTree( "30" );
			int drive = AddDevice( Root, "HARDDRIVE", "Backup drive", "disk1", "TotalCapacityMB", "1024", "DOUBLE" );
			AddDevice( drive, "VOLUME", "Mounted", "disk1/m",
				"Name", "Mounted", "STRING",
				"TotalCapacityMB", "1024", "DOUBLE",
				"PercentCapacityUsed", "5", "INT" );

			using ( var form = new SystemMonitorForm( new Controller() ) )
			{
				// Index 2 because HandTree's two volumes come first in control order.
				Control mounted = Find( form, "VolumeDisplay", 2 );
				// With no DriveLetter property the volume label stays empty and the name appears
				// only in the size label; 1024 MB gives 1.0 GB.
				Assert.Equal( new[] { "", "Mounted  1.0 GB", "5%" },
					new[] { Find( mounted, "m_volumeLabel" ).Text, Find( mounted, "m_volumeSizeLabel" ).Text, Find( mounted, "m_percentageLabel" ).Text } );
			}
		}

		[Fact]
		public void EachTickShowsTheTreeAsItIsThen()
		{
			HandTree( "30" );
			using ( var form = new SystemMonitorForm( new Controller() ) )
			{
				form.Show();
				// The tree is rebuilt with core 0 at 80 after the form is shown, so only a refresh
				// can make the new value appear.
				standInClearDevices();
				HandTree( "80" );

				Control cpu = Find( form, "CpuDisplay" );
				DateTime end = DateTime.Now.AddSeconds( 10 );
				// Pumps messages every 20 ms for up to ten seconds so refresh ticks can run on
				// this thread; the assert below reports a timeout.
				while ( Odometer( cpu, 1, 1 ) != "80" && DateTime.Now < end )
				{
					Application.DoEvents();
					Thread.Sleep( 20 );
				}
				Assert.Equal( "80", Odometer( cpu, 1, 1 ) );
			}
		}

		[Fact]
		public void APositionPlacesTheWindow()
		{
			HandTree( "30" );
			using ( var form = new SystemMonitorForm( new Controller(), new Point( 100, 200 ), 700 ) )
			{
				form.Show();
				// One pass of the message queue lets Show finish before the location and height
				// are read.
				Application.DoEvents();
				Assert.Equal( new Point( 100, 200 ), form.Location );
				Assert.Equal( 700, form.Height );
			}
		}

		[Theory]
		[InlineData( "--position:100x200", "it should be --position:AAABxBBBB, where" )]
		[InlineData( "--position:100:200x600", "it should be --position:AAABxBBBBxHHHH, where" )]
		public void AMalformedPositionIsRefused( string argument, string message )
		{
			// Assert.Throws needs exactly System.Exception, not a subclass, which RunMain's
			// unwrapping preserves.
			Exception e = Assert.Throws<Exception>( () => RunMain( argument ) );
			Assert.Contains( message, e.Message );
		}

		[Fact]
		public void WithoutTemperatureSensorsNoTemperatureIsShown()
		{
			HandTree( "30", false );
			using ( var form = new SystemMonitorForm( new Controller() ) )
			{
				form.Show();
				Application.DoEvents();

				Control cpu = Find( form, "CpuDisplay" );
				// Without sensors the CPU temperature heading and both cores' temperature cells
				// are hidden, not merely left blank.
				Assert.False( Find( cpu, "tempLabel" ).Visible );
				TableLayoutPanel table = (TableLayoutPanel)Find( cpu, "m_usageTempTable" );
				Assert.False( table.GetControlFromPosition( 2, 1 ).Visible );
				Assert.False( table.GetControlFromPosition( 2, 2 ).Visible );

				Control drive = Find( form, "HardDriveDisplay" );
				// The drive keeps its temperature labels visible but empties their text, unlike
				// the CPU display.
				Assert.Equal( "", Find( drive, "m_tempLabel" ).Text );
				Assert.Equal( "", Find( drive, "m_tempValueLabel" ).Text );
			}
		}
	}
}
