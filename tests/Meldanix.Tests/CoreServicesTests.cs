/*
 * Exercises the program's core services: logging to logs/meldanix.log under the base directory,
 * registry-backed settings, command-line parsing and image lookup. xUnit builds a fresh instance
 * for each test and disposes it afterwards. Dispose therefore removes the settings key under
 * HKEY_LOCAL_MACHINE that Override writes to, so that values set there do not carry over into the
 * next test. Log tests tell their own entries apart by a fresh GUID in each message.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using meldanix.helpers.externalinterfaces;
using meldanix.models.properties;
using meldanix.models.properties.commandline;
using Microsoft.Win32;
using Xunit;

namespace Meldanix.Tests
{
	public class CoreServicesTests : IDisposable
	{
		public void Dispose()
		{
			// Passing false means no exception is thrown when the key was never created.
			Registry.LocalMachine.DeleteSubKeyTree( Setting.REGISTRY_KEY, false );
		}

		private static void Override( string name, string value )
		{
			using ( RegistryKey key = Registry.LocalMachine.CreateSubKey( Setting.REGISTRY_KEY ) )
			{
				key.SetValue( name, value );
			}
		}

		private static string ReadLog()
		{
			string path = Path.Combine( AppDomain.CurrentDomain.BaseDirectory, "logs", "meldanix.log" );
			// FileShare.ReadWrite lets the file be read while the logger still has it open for
			// writing.
			using ( var stream = new FileStream( path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite ) )
			using ( var reader = new StreamReader( stream ) )
			{
				return reader.ReadToEnd();
			}
		}

		[Fact]
		public void LoggedEntriesReachTheLogFileOnceLoggingIsConfigured()
		{
			string message = "logged " + Guid.NewGuid();
			// The entry is logged before Configure runs, and the test expects it to reach the file
			// all the same.
			MeldanixLog.GetLogger( typeof(CoreServicesTests) ).Info( message );

			MeldanixLogConfiguration.Configure();

			Assert.Contains( message, ReadLog() );
		}

		[Fact]
		public void StopWatchNotesAreLoggedInTimeOrderWhenFlushed()
		{
			MeldanixLogConfiguration.Configure();
			string late = "late note " + Guid.NewGuid();
			string early = "early note " + Guid.NewGuid();
			// The late note carries the current clock and the early note carries clock value 1.
			// Although noted second, the early note must appear first in the log once the notes
			// are flushed.
			StopWatchLogger.NoteClock( late, StopWatchLogger.Clock() );
			StopWatchLogger.NoteClock( early, 1 );

			StopWatchLogger.NoteClockAndFlush( StopWatchLogger.FlushedNotes.Launch, StopWatchLogger.Clock() );

			string log = ReadLog();
			Assert.True( log.IndexOf( early ) >= 0 && log.IndexOf( early ) < log.IndexOf( late ) );
		}

		[Fact]
		public void TheSkinIsClassicUnlessTheRegistryNamesAnother()
		{
			// With no registry value, the built-in default applies.
			Assert.Equal( PageStyle.Formsview, AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() );

			// The registry text differs in case from the enum name LTTLite and is still expected
			// to select it.
			Override( "MAIN_PAGE_STYLE", "LttLite" );

			Assert.Equal( PageStyle.LTTLite, AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() );
		}

		[Fact]
		public void ARegistrySettingKeepsWhatTheProgramWrites()
		{
			Assert.True( RegistrySetting.DISKSCANNER_CACHING_ALLOW.BoolValue );

			RegistrySetting.DISKSCANNER_CACHING_ALLOW.BoolValue = false;

			Assert.False( RegistrySetting.DISKSCANNER_CACHING_ALLOW.BoolValue );
		}

		[Fact]
		public void TheCommandLineGivesArgumentsAndFlagsAndLeavesOutUnknownOptions()
		{
			// "-helpandsupport" takes the next token as its argument, "-fh" stands alone, and
			// "-nosuchoption" is unknown and dropped.
			var manager = new CommandLineManager( new[] { "-helpandsupport", "HardDrive", "-fh", "-nosuchoption" } );

			Assert.Equal( "HardDrive", manager.GetGivenOptionFromString( "helpandsupport" ).Argument );
			Assert.True( manager.HasGivenOption( "fh" ) );
			Assert.Null( manager.GetGivenOptionFromString( "fh" ).Argument );
			Assert.False( manager.HasGivenOption( "nosuchoption" ) );
			// A known option that was not given yields null rather than an empty option.
			Assert.Null( manager.GetGivenOptionFromString( "backgroundmon" ) );
		}

		[Fact]
		public void AnOptionWithoutItsArgumentIsNotGiven()
		{
			// The token after "-lttstartingpage" is itself an option, so it is not taken as an
			// argument, and the option that needs one counts as not given.
			var manager = new CommandLineManager( new[] { "-lttstartingpage", "-backgroundmon" } );

			Assert.False( manager.HasGivenOption( "lttstartingpage" ) );
			Assert.True( manager.HasGivenOption( "backgroundmon" ) );
		}

		[Fact]
		public void AMissingImageIsAPlainMidToneBlankOfTheSizeAsked()
		{
			// The 32 in GetImage32 sets the blank's size to 32 by 32.
			var image = (Bitmap)ImageManager.GetImage32( "no_such_image" );

			Assert.Equal( new Size( 32, 32 ), image.Size );
			Assert.Equal( Color.Gray.ToArgb(), image.GetPixel( 16, 16 ).ToArgb() );
		}

		[Fact]
		public void AnImageIsReadFromTheFolderOfItsSize()
		{
			// The image is placed under the size folder "16x16". The name "tests\red" is given
			// relative to that folder and without the .png extension.
			string folder = Path.Combine( ImageManagerBase<Image, ImageManagerFactory>.ImagesFolder, "16x16", "tests" );
			Directory.CreateDirectory( folder );
			using ( var red = new Bitmap( 16, 16 ) )
			{
				red.SetPixel( 3, 3, Color.Red );
				red.Save( Path.Combine( folder, "red.png" ), ImageFormat.Png );
			}
			try
			{
				var image = (Bitmap)ImageManagerFactory.GetImage16( @"tests\red" );

				Assert.Equal( Color.Red.ToArgb(), image.GetPixel( 3, 3 ).ToArgb() );
			}
			finally
			{
				// The folder is removed even when the assertion fails, so no stray image is left
				// in the shared images folder.
				Directory.Delete( folder, true );
			}
		}
	}
}
