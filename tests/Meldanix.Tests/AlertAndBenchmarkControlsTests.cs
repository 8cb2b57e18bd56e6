/*
 * Exercises two controls against the asapicsharp engine opened on a temporary folder. The
 * machine.xml there describes one disabled modem and a benchmark test on its ModemSpeed property.
 * The constructor sets the current directory and MELDANIX_DATA_DIR, writes the machine, then opens
 * the connection and enumerates. Both tests fetch the modem through Modem. Dispose closes the
 * connection, removes the benchmark-keys registry value and restores the environment. The graph
 * test writes an event store of four runs, renders the page's graph to a bitmap and classifies its
 * pixels by colour.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using asapi;
using formsview.views.pages.benchmarks;
using meldanix.controllers.actions.testing;
using meldanix.models.alerts;
using meldanix.models.properties;
using meldanix.views.custom.controls;
using Microsoft.Win32;
using Xunit;
using DateTime = System.DateTime;

namespace Meldanix.Tests
{
	/// <summary>
	/// The alerts page's control for a device that does not work, and the benchmarks page's graph
	/// of a benchmark's history, over the engine's machine as the test describes it in a home
	/// folder of its own (its data folder holding the event store).
	/// </summary>
	public class AlertAndBenchmarkControlsTests : IDisposable
	{
		/// <summary>
		/// The modem's DISABLED state is what the alert test expects to show as "Testing
		/// unavailable".
		/// </summary>
		private const string Machine =
			"<Machine>" +
			"<Module name='Test module'><Test key='modem.speed' type='benchmark' name='Modem speed' capability='Modem' property='ModemSpeed' seconds='0'/></Module>" +
			"<Device capability='Modem' name='Test modem' state='DISABLED'><Property key='Vendor' value='Acme'/></Device>" +
			"</Machine>";

		private readonly string folder_ = Path.Combine( Path.GetTempPath(), "alertbench-" + Guid.NewGuid().ToString( "N" ) );
		private readonly string oldDirectory_ = Environment.CurrentDirectory;
		/// <summary>
		/// Saved for Dispose; if it was unset, passing null back removes the variable again.
		/// </summary>
		private readonly string oldDataDir_ = Environment.GetEnvironmentVariable( "MELDANIX_DATA_DIR" );

		public AlertAndBenchmarkControlsTests()
		{
			Directory.CreateDirectory( folder_ );
			Environment.CurrentDirectory = folder_;
			// The benchmark test writes its events.xml under this data folder.
			Environment.SetEnvironmentVariable( "MELDANIX_DATA_DIR", Path.Combine( folder_, "data" ) );
			File.WriteAllText( Path.Combine( folder_, "machine.xml" ), Machine );
			asapicsharp.openConnection( folder_ );
			// Enumeration follows opening the connection, so iterateDevices can find the modem
			// afterwards.
			asapicsharp.getEnumerationData();
		}

		public void Dispose()
		{
			asapicsharp.closeConnection();
			// OpenSubKey returns null when the key is missing, hence the check; DeleteValue with
			// false ignores a missing value.
			using ( RegistryKey key = Registry.LocalMachine.OpenSubKey( Setting.REGISTRY_KEY, true ) )
			{
				if ( key != null )
				{
					key.DeleteValue( AppSetting.BENCHMARK_KEYS.Name, false );
				}
			}
			Environment.CurrentDirectory = oldDirectory_;
			Environment.SetEnvironmentVariable( "MELDANIX_DATA_DIR", oldDataDir_ );
			Directory.Delete( folder_, true );
		}

		private static Device Modem()
		{
			// The iterator starts at 0 and is advanced by ref, so this returns the first device
			// with Modem capability.
			uint at = 0;
			return asapicsharp.iterateDevices( ref at, DeviceCapability.Modem() );
		}

		[Fact]
		public void ADeviceAlertShowsTheDeviceWhyItCannotBeTestedAndItsTools()
		{
			NonFunctionalDeviceAlert alert = new NonFunctionalDeviceAlert( Modem() );

			using ( Form form = new Form() )
			{
				DeviceAlertControl control = new DeviceAlertControl( alert );
				form.Controls.Add( control );
				// Showing the form matters because Control.Visible reads false while any parent is
				// hidden, which would empty the link filter below.
				form.Show();

				List<string> labels = Forms.All( control ).OfType<SmartLabel>().Select( l => l.Text ).ToList();
				// Only visible links count, so tool links the control hides are left out.
				List<string> links = Forms.All( control ).OfType<SmartLinkLabel>().Where( l => l.Visible ).Select( l => l.Text ).ToList();
				Assert.Equal( new[] { "Test modem", "Testing unavailable" }, labels );
				Assert.Equal( new[] { "Device information", "Device Manager" }, links );
			}
		}

		[Fact]
		public void TheBenchmarkGraphDrawsTheHistoryOldestFirstGreenWhereItImprovedRedWhereItFellBack()
		{
			Device modem = Modem();
			string scripts = "";
			DateTime first = new DateTime( 2024, 3, 1, 12, 0, 0, DateTimeKind.Utc );
			foreach ( var run in new[] { new { Day = 0, Score = "10 ops/s" }, new { Day = 1, Score = "20 ops/s" }, new { Day = 2, Score = "30 ops/s" }, new { Day = 3, Score = "25 ops/s" } } )
			{
				// Unix seconds: the first run, 1 March 2024 12:00 UTC, gives 1709294400, and each
				// later day adds 86400.
				long time = (long)( first.AddDays( run.Day ) - new DateTime( 1970, 1, 1, 0, 0, 0, DateTimeKind.Utc ) ).TotalSeconds;
				// The script, test and change share one time; the benchmark and device guids tie
				// each record to the modem.
				scripts += string.Format(
					"<script name='benchmarks' time='{0}' result='PASS' type='Manual'>" +
					"<test name='Modem speed' guid='{1}' device='Test modem' deviceGuid='{2}' result='PASS' time='{0}'>" +
					"<change key='ModemSpeed' name='Modem speed' value='{3}' time='{0}'/></test></script>",
					time, modem.firstBenchmark().guid(), modem.guid(), run.Score );
			}
			Directory.CreateDirectory( Path.Combine( folder_, "data" ) );
			File.WriteAllText( Path.Combine( folder_, "data", "events.xml" ), "<events>" + scripts + "</events>" );
			Directory.CreateDirectory( Path.Combine( folder_, "scripts" ) );
			// The page's script definition is copied from the build output into the scripts folder
			// under the current directory.
			File.Copy( Path.Combine( AppDomain.CurrentDomain.BaseDirectory, "scripts", "benchmarks.xml" ), Path.Combine( folder_, "scripts", "benchmarks.xml" ) );
			// Dispose deletes this registry value again.
			AppSetting.BENCHMARK_KEYS.StringValue = "ModemSpeed,true";

			using ( BenchmarksPage page = new BenchmarksPage() )
			{
				BenchmarkGraph graph = Forms.All( page ).OfType<BenchmarkGraph>().Single();
				// A white background fails both colour tests below, so only drawn pixels are
				// counted.
				graph.BackColor = Color.White;
				List<int> green = new List<int>(), red = new List<int>();
				using ( Bitmap bitmap = new Bitmap( graph.Width, graph.Height ) )
				{
					graph.DrawToBitmap( bitmap, new Rectangle( 0, 0, graph.Width, graph.Height ) );
					for ( int x = 0; x < bitmap.Width; x++ )
					{
						for ( int y = 0; y < bitmap.Height; y++ )
						{
							Color c = bitmap.GetPixel( x, y );
							// Green means G above 100 with R and B below 80; red means R above 150
							// with G and B below 80. Each matching pixel adds its x, so a column
							// can appear many times.
							if ( c.G > 100 && c.R < 80 && c.B < 80 )
							{
								green.Add( x );
							}
							else if ( c.R > 150 && c.G < 80 && c.B < 80 )
							{
								red.Add( x );
							}
						}
					}
				}

				// The store hands the newest first; drawn oldest first, 10, 20, 30 climb (good) and
				// only the last third, 30 to 25, falls back (bad).
				Assert.NotEmpty( green );
				Assert.NotEmpty( red );
				// Red must start right of the middle; for a graph 300 pixels wide, the first red x
				// must exceed 150.
				Assert.True( red.Min() > graph.Width / 2, "red from x = " + red.Min() );
			}
		}
	}
}
