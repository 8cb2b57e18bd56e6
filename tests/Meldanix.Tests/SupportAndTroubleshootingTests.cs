/*
 * Tests of the support features, run against a machine description that each test writes into its
 * own temporary home folder. The constructor points the data folder variable into that home,
 * installs fresh constants, writes machine.xml and then opens the engine connection on the same
 * folder. Dispose undoes this in reverse order and also removes the RMA_URL registry value. The
 * environment variable, the constants storage and the engine connection belong to the whole
 * process, so their old values are kept and put back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Windows.Forms;
using asapi;
using meldanix.apps.networkapp;
using meldanix.controllers.actions;
using meldanix.helpers.externalinterfaces;
using meldanix.models.messages;
using meldanix.models.properties;
using meldanix.models.scriptlet.external;
using meldanix.views.pages.telrivo;
using Microsoft.Win32;
using PelviMex.Actions;
using Xunit;
using DateTime = System.DateTime;

namespace Meldanix.Tests
{
	/// <summary>
	/// The pages, forms and actions of the help menu, the tips and the diagnostics page: network
	/// troubleshooting, the critical message history, the error report and the return (RMA)
	/// request, over the engine's machine as the test describes it and a data folder of its own.
	/// </summary>
	public class SupportAndTroubleshootingTests : IDisposable
	{
		/// <summary>
		/// The one test and the one device share the HardDrive capability, so the drive has a first
		/// test. The error report and return request tests look for the drive's name and serial
		/// number.
		/// </summary>
		private const string Machine =
			"<Machine>" +
			"<Module name='Test module'><Test key='drive.quick' name='Quick test' capability='HardDrive' seconds='0'/></Module>" +
			"<Device capability='HardDrive' name='Test drive'><Property key='SerialNumber' value='SN 42'/></Device>" +
			"</Machine>";

		/// <summary>
		/// xUnit creates a new instance for each test, so each test gets its own uniquely named
		/// folder.
		/// </summary>
		private readonly string home_ = Path.Combine( Path.GetTempPath(), "support-" + Guid.NewGuid().ToString( "N" ) );
		/// <summary>
		/// Kept so Dispose can restore it. If the variable was unset, this is null, and setting
		/// null back removes it again.
		/// </summary>
		private readonly string oldDataDir_ = Environment.GetEnvironmentVariable( "MELDANIX_DATA_DIR" );
		private readonly TelrivoConstantsInterface oldConstants_ = TelrivoConstantsStorage.Get;

		public SupportAndTroubleshootingTests()
		{
			Directory.CreateDirectory( home_ );
			Environment.SetEnvironmentVariable( "MELDANIX_DATA_DIR", Path.Combine( home_, "data" ) );
			TelrivoConstantsStorage.Set( new TelrivoConstants() );
			File.WriteAllText( Path.Combine( home_, "machine.xml" ), Machine );
			// machine.xml is written before the connection is opened on the same folder.
			asapicsharp.openConnection( home_ );
			asapicsharp.getEnumerationData();
		}

		public void Dispose()
		{
			// The connection is closed before the folder that holds its machine description is
			// deleted.
			asapicsharp.closeConnection();
			// OpenSubKey gives null when the key is absent. DeleteValue with false does not throw
			// when the value is missing.
			using ( RegistryKey key = Registry.LocalMachine.OpenSubKey( Setting.REGISTRY_KEY, true ) )
			{
				if ( key != null )
				{
					key.DeleteValue( "RMA_URL", false );
				}
			}
			TelrivoConstantsStorage.Set( oldConstants_ );
			Environment.SetEnvironmentVariable( "MELDANIX_DATA_DIR", oldDataDir_ );
			Directory.Delete( home_, true );
		}

		[Fact]
		public void TheNetworkAppListsTheAdaptersWithWhatKeepsEachOffTheNetwork()
		{
			using ( NetworkApp app = new NetworkApp() )
			{
				string[] shown = Forms.All( app ).Select( c => c.Name ).ToArray();
				foreach ( NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces() )
				{
					// An adapter must be listed by name exactly when it is neither loopback nor
					// tunnel.
					Assert.Equal( adapter.NetworkInterfaceType != NetworkInterfaceType.Loopback && adapter.NetworkInterfaceType != NetworkInterfaceType.Tunnel,
						shown.Contains( adapter.Name ) );
				}
			}

			IPAddress[] own = { IPAddress.Parse( "fe80::1" ), IPAddress.Parse( "10.1.2.3" ) };
			IPAddress[] selfAssigned = { IPAddress.Parse( "fe80::1" ), IPAddress.Parse( "169.254.7.8" ) };
			IPAddress[] gateway = { IPAddress.Parse( "10.1.2.1" ) };
			Assert.Equal( NetworkApp.Finding.NoLink, NetworkApp.Diagnose( OperationalStatus.Down, own, gateway ) );
			Assert.Equal( NetworkApp.Finding.NoAddress, NetworkApp.Diagnose( OperationalStatus.Up, selfAssigned, gateway ) );
			Assert.Equal( NetworkApp.Finding.NoGateway, NetworkApp.Diagnose( OperationalStatus.Up, own, new[] { IPAddress.Any } ) );
			Assert.Equal( NetworkApp.Finding.Connected, NetworkApp.Diagnose( OperationalStatus.Up, own, gateway ) );
		}

		[Fact]
		public void TheCriticalMessageHistoryListsEveryKeptUpdateNewestFirst()
		{
			string folder = Path.Combine( home_, "data", "critical" );
			Directory.CreateDirectory( folder );
			// Versions 1, 12 and 13. Version 13 has no schema-version and its scriptlet has no
			// title, so only the titles of 12 and then 1 are expected.
			File.WriteAllText( Path.Combine( folder, "cache_1.xml" ), Manifest( 1, "Old message" ) );
			File.WriteAllText( Path.Combine( folder, "cache_12.xml" ), Manifest( 12, "Disk warning", "Battery recall" ) );
			File.WriteAllText( Path.Combine( folder, "cache_13.xml" ), "<manifest version='13'><scriptlet name='broken'/></manifest>" );

			using ( CriticalMessageUpdateHistoryPage page = new CriticalMessageUpdateHistoryPage() )
			{
				string[] lines = Forms.All( page ).OfType<Label>().Select( label => label.Text ).ToArray();
				DateTime received;
				Assert.Equal( new[] { "Critical message history", "Disk warning", "Battery recall", "Old message" },
					lines.Where( line => !DateTime.TryParse( line, out received ) ) );
				Assert.Equal( 2, lines.Count( line => DateTime.TryParse( line, out received ) ) );
			}
		}

		private static string Manifest( int version, params string[] titles )
		{
			// Spaces are stripped only from the scriptlet name. The title is inserted unescaped.
			return "<manifest version='" + version + "' schema-version='1.0.0'>" +
				String.Concat( titles.Select( title => "<scriptlet name='" + title.Replace( " ", "" ) + "'><title>" + title + "</title></scriptlet>" ) ) +
				"</manifest>";
		}

		[Fact]
		public void TheErrorReportSavesTheDescriptionWithTheSystemInformationInTheChosenFile()
		{
			string folder = Path.Combine( home_, "reports" );
			Directory.CreateDirectory( folder );
			Forms.OnOwnThread( delegate {
				// The timer starts before the action runs and polls every 100 ms for an open form
				// whose type is named ErrorReportForm. It stops on the first match, so the form is
				// filled and saved only once.
				Timer fill = new Timer { Interval = 100 };
				fill.Tick += delegate {
					Form form = Application.OpenForms.Cast<Form>().FirstOrDefault( f => f.GetType().Name == "ErrorReportForm" );
					if ( form != null )
					{
						fill.Stop();
						Forms.All( form ).OfType<TextBox>().Single( box => box.Name == "descriptionBox" ).Text = "The screen went black.";
						// The file offer is arranged before Save is clicked, accepting only a name
						// that starts with ErrorReport_.
						Forms.SaveTheOfferedFileIn( folder, name => name.StartsWith( "ErrorReport_" ) );
						Forms.All( form ).OfType<Button>().Single( button => button.Text == "Save" ).PerformClick();
					}
				};
				fill.Start();

				// The action type is looked up by name in NetworkApp's assembly. The true argument
				// makes a missing type throw.
				IAction show = (IAction)Activator.CreateInstance( typeof( NetworkApp ).Assembly.GetType( "formsview.controllers.actions.utility.ShowErrorReportForm", true ) );
				show.Execute();
			} );

			// Single fails unless exactly one report file was saved.
			string report = File.ReadAllText( Directory.GetFiles( folder ).Single() );
			Assert.Contains( "The screen went black.", report );
			Assert.Contains( "Test drive", report );
			Assert.Contains( "SN 42", report );
		}

		[Fact]
		public void AReturnRequestOpensTheReturnAddressFilledWithTheFailedDevice()
		{
			uint at = 0;
			Device drive;
			do
			{
				drive = asapicsharp.iterateDevices( ref at, DeviceCapability.HardDrive() );
			}
			while ( drive.name() != "Test drive" );

			// While RMA_URL is unset, the factory's return action cannot execute.
			Assert.False( new Factory().CreateShowRMAAction( drive.guid(), "DriveCheck" ).CanExecute() );

			// Each placeholder is replaced by an escaped value: device Test drive gives
			// Test%20drive, serial SN 42 gives SN%2042, reason is the test name Quick test, and
			// result is the localized FAIL name.
			new Setting( "RMA_URL" ).StringValue = "https://returns.example/rma?device={device}&serial={serial}&reason={reason}&result={result}";
			IAction request = new ShowRMAAction( drive, drive.firstTest(), TestResult.FAIL() );
			Assert.True( request.CanExecute() );
			Assert.Equal( "https://returns.example/rma?device=Test%20drive&serial=SN%2042&reason=Quick%20test&result=" + Uri.EscapeDataString( TestResult.FAIL().localizedName() ),
				request.HeaderString );
		}

		private class Factory : ActionFactory
		{
		}
	}
}
