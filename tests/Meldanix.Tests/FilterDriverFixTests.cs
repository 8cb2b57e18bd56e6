/*
 * Runs the FilterDriverFix program against a class key's UpperFilters and LowerFilters values and
 * a redirected windir folder. Drivers are installed as empty .sys files under windir's Drivers
 * folder, with or without a service key giving an ImagePath. The program's form is built on its
 * own STA thread while a timer closes and counts each message box. The tests then read back which
 * filter names survived. The setup and Dispose clear the filter values and service keys so that
 * tests do not see each other's entries.
 */
extern alias filterdriverfix;

using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace Meldanix.Tests
{
	public class FilterDriverFixTests : IDisposable
	{
		// Spelled as FilterDriverFixForm spells it: Mono's registry keeps one cache a spelling of a key's path.
		private const string ClassKey = @"SYSTEM\\CurrentControlSet\\Control\\Class\\{4D36E965-E325-11CE-BFC1-08002BE10318}";
		/// <summary>
		/// Service keys go here, one subkey for each driver that has an ImagePath.
		/// </summary>
		private const string ServicesKey = @"SYSTEM\CurrentControlSet\services";

		/// <summary>
		/// A new folder for each test stands in as windir, so driver files are looked up under it.
		/// </summary>
		private readonly string windir_ = Path.Combine( Path.GetTempPath(), "fdf-windir-" + Guid.NewGuid().ToString( "N" ) );
		private readonly string oldWindir_ = Environment.GetEnvironmentVariable( "windir" );

		public FilterDriverFixTests()
		{
			Directory.CreateDirectory( Path.Combine( windir_, "system32", "Drivers" ) );
			Environment.SetEnvironmentVariable( "windir", windir_ );
			// Clears values left by an earlier test before this one sets its own.
			ClearFilters();
		}

		/// <summary>
		/// Takes the filter values out of the class key. The key itself stays: Mono's registry keeps
		/// the handle of a key it has opened, and a deleted key's handle no longer sees new values.
		/// </summary>
		private static void ClearFilters()
		{
			using ( RegistryKey key = Registry.LocalMachine.CreateSubKey( ClassKey ) )
			{
				// false means no exception when the value is not there.
				key.DeleteValue( "UpperFilters", false );
				key.DeleteValue( "LowerFilters", false );
			}
		}

		public void Dispose()
		{
			ClearFilters();
			// Removes every service key the test made; false tolerates the key being absent.
			Registry.LocalMachine.DeleteSubKeyTree( ServicesKey, false );
			Environment.SetEnvironmentVariable( "windir", oldWindir_ );
			Directory.Delete( windir_, true );
		}

		/// <summary>
		/// With a null imagePath the driver exists only as a file, with no service entry.
		/// </summary>
		private void InstallDriver( string name, string imagePath )
		{
			File.WriteAllText( Path.Combine( windir_, "system32", "Drivers", name + ".sys" ), "" );
			if ( imagePath != null )
			{
				using ( RegistryKey service = Registry.LocalMachine.CreateSubKey( ServicesKey + @"\" + name ) )
				{
					service.SetValue( "ImagePath", imagePath );
				}
			}
		}

		private static void SetFilters( string name, params string[] drivers )
		{
			using ( RegistryKey key = Registry.LocalMachine.CreateSubKey( ClassKey ) )
			{
				// Filter lists are written as multi-string values.
				key.SetValue( name, drivers, RegistryValueKind.MultiString );
			}
		}

		private static string[] Filters( string name )
		{
			using ( RegistryKey key = Registry.LocalMachine.OpenSubKey( ClassKey ) )
			{
				// Answers null when the value is absent, which is how an emptied, deleted value
				// shows.
				return (string[])key.GetValue( name );
			}
		}

		/// <summary>
		/// Runs FilterDriverFix as its Main does and answers each message box it shows.
		/// </summary>
		private static int RunFilterDriverFix()
		{
			// Counted on the UI thread and read only after OnOwnThread has joined it.
			int messages = 0;
			Forms.OnOwnThread( delegate {
				using ( var closer = new Timer { Interval = 200 } )
				{
					// Each tick closes the first open form and counts it; break stops after one,
					// so one dialog is closed every 200 ms.
					closer.Tick += delegate {
						foreach ( Form form in Application.OpenForms )
						{
							messages++;
							form.Close();
							break;
						}
					};
					closer.Start();
					// The program does its work while its form is being constructed, as in its
					// Main; the timer answers the dialogs meanwhile.
					new filterdriverfix::FilterDriverFix.FilterDriverFixForm();
				}
			} );
			return messages;
		}

		[Fact]
		public void RemovesMissingDriversAndDeletesAnEmptiedValue()
		{
			InstallDriver( "presentdrv", @"system32\Drivers\presentdrv.sys" );
			InstallDriver( "plaindrv", null );
			// presentdrv has a service path, plaindrv only a file, and missingdrv neither, so only
			// missingdrv should be removed.
			SetFilters( "UpperFilters", "presentdrv", "missingdrv", "plaindrv" );
			// LowerFilters holds only a missing driver, so removing it should delete the whole
			// value.
			SetFilters( "LowerFilters", "gonedrv" );

			// One message box for the whole run, even though both values changed.
			Assert.Equal( 1, RunFilterDriverFix() );

			Assert.Equal( new[] { "presentdrv", "plaindrv" }, Filters( "UpperFilters" ) );
			Assert.Null( Filters( "LowerFilters" ) );
		}

		[Fact]
		public void LeavesAWholeChainAsItIs()
		{
			InstallDriver( "presentdrv", @"system32\Drivers\presentdrv.sys" );
			// An ImagePath starting with \SystemRoot\ must also resolve to the file under windir.
			InstallDriver( "rootdrv", @"\SystemRoot\system32\Drivers\rootdrv.sys" );
			SetFilters( "UpperFilters", "presentdrv", "rootdrv" );

			// Nothing is removed, so no message box is shown.
			Assert.Equal( 0, RunFilterDriverFix() );

			Assert.Equal( new[] { "presentdrv", "rootdrv" }, Filters( "UpperFilters" ) );
			Assert.Null( Filters( "LowerFilters" ) );
		}
	}
}
