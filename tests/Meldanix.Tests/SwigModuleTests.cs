/*
 * Tests of wrapped native modules: the app-state data store and the scriptlet Storage built on it,
 * the disk scanner and its observer callbacks, the payload client, diagnostic event search, and
 * alert type lookup. The constructor redirects the app-state store to a file in a fresh temporary
 * folder, and Dispose restores the old path before deleting the folder. Scanner results arrive on
 * another thread, so the recorders capture values and exceptions and signal an event that the test
 * waits on.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using asapi;
using libDiskScanner;
using meldanix;
using meldanix.models.scriptlet;
using Meldanix.DataStore;
using telrivoclient;
using Xunit;

namespace Meldanix.Tests
{
	public class SwigModuleTests : IDisposable
	{
		private readonly string folder_ = Path.Combine( Path.GetTempPath(), "swig-" + Guid.NewGuid().ToString( "N" ) );
		/// <summary>
		/// Field initializers run before the constructor body, so this is the path in use before
		/// the redirect.
		/// </summary>
		private readonly string oldStorePath_ = DataStoreSettings.appStateDataStoreFilePath();

		public SwigModuleTests()
		{
			Directory.CreateDirectory( folder_ );
			// Only the path is set here. Every store opened in these tests uses this file.
			DataStoreSettings.setAppStateDataStorePath( Path.Combine( folder_, "appstate.xml" ) );
		}

		public void Dispose()
		{
			DataStoreSettings.setAppStateDataStorePath( oldStorePath_ );
			Directory.Delete( folder_, true );
		}

		[Fact]
		public void ScriptletStateIsWrittenToTheAppStateStore()
		{
			Storage.WriteValue( "swig.test.flag", "on" );
			// GetUnmatchingSettings is true when a key picked by the predicate holds a value other
			// than the one given: after writing "on", "on" gives false and "off" gives true.
			Assert.False( Storage.GetUnmatchingSettings( key => key == "swig.test.flag", "on" ) );
			Assert.True( Storage.GetUnmatchingSettings( key => key == "swig.test.flag", "off" ) );
		}

		[Fact]
		public void AppStateStoreKeepsItsValuesAcrossReopeningItsFile()
		{
			using ( AppStateDataStore store = new AppStateDataStore() )
			{
				// The first entry gets a group. The second has none and is removed before close.
				store.insert( "kept", "value 1", "group" );
				store.insert( "gone", "value 2" );
				store.remove( "gone" );
				// The store is closed explicitly before disposal. The reopened store reads the
				// same file and must hold only the kept entry, so its count is 1.
				store.close();
			}
			using ( AppStateDataStore reopened = new AppStateDataStore() )
			{
				Assert.Equal( "value 1", reopened.data( "kept" ) );
				Assert.Equal( "group", reopened.group( "kept" ) );
				Assert.False( reopened.contains( "gone" ) );
				Assert.Equal( 1, reopened.count() );
			}
		}

		[Fact]
		public void ClosedStoreRefusesAccessAndSaysWhy()
		{
			using ( AppStateDataStore store = new AppStateDataStore() )
			using ( MeldanixStringReference error = new MeldanixStringReference() )
			{
				store.insert( "key", "value" );
				Assert.True( store.checkValidity( error ) );
				Assert.Equal( "", error.toString() );
				// Even an open, valid store throws DatabaseError for an unknown key.
				Assert.Throws<DatabaseError>( () => store.data( "no such key" ) );
				store.close();
				// After close, the validity check fails and puts a reason in the error string, and
				// reading an existing key throws.
				Assert.False( store.checkValidity( error ) );
				Assert.NotEqual( "", error.toString() );
				Assert.Throws<DatabaseError>( () => store.data( "key" ) );
			}
		}

		[Fact]
		public void StoreFileThatIsNoTableIsCorrupted()
		{
			// The store path holds plain text, so opening the store must throw DatabaseCorrupted.
			File.WriteAllText( DataStoreSettings.appStateDataStoreFilePath(), "not a table" );
			Assert.Throws<DatabaseCorrupted>( () => new AppStateDataStore() );
		}

		[Fact]
		public void OwnedWrappersAndStringsAreFreedOnceByDisposeOrFinalizer()
		{
			var keys = new List<string>();
			// Even-numbered items are disposed twice, which must be harmless. Odd-numbered ones
			// are left to the finalizer. Each key is copied into a managed string before its item
			// is freed.
			for ( int i = 0; i < 200; i++ )
			{
				AppStateItem item = new AppStateItem( "key " + i, "value " + i );
				keys.Add( item.key() );
				if ( i % 2 == 0 )
				{
					item.Dispose();
					item.Dispose();
				}
			}
			// Collect, wait for finalizers, then collect again, so the finalized wrappers are gone
			// before a new item is created.
			GC.Collect();
			GC.WaitForPendingFinalizers();
			GC.Collect();
			Assert.Equal( "key 199", keys[199] );
			using ( AppStateItem item = new AppStateItem( "after", "collect" ) )
			{
				Assert.Equal( "collect", item.value() );
			}
		}

		private class ScanRecorder : NamedDiskScannerObserver
		{
			/// <summary>
			/// Set on every path, even after an exception, so the waiting test is not left to time
			/// out.
			/// </summary>
			public readonly ManualResetEvent Done = new ManualResetEvent( false );
			public ulong FileCount, FileSize;
			public long RootDirectories, SubSize;
			public string SubName;
			public int ThreadId;
			public Exception Error;

			public override void ReceiveData( DiskScannerObserverData data )
			{
				try
				{
					FileCount = data.m_FileCount;
					FileSize = data.m_FileSize;
					FolderData root = data.m_Directory;
					RootDirectories = root.m_totalDirectoriesUnderMe;
					// The first subfolder of the root. The tree has only sub at top level.
					FolderData sub = root.m_folderArray.GetAt( 0 );
					SubName = sub.GetDirectoryName();
					SubSize = sub.m_totalFileSizeUnderMe;
					ThreadId = Thread.CurrentThread.ManagedThreadId;
					// The root's native data is released only after every value has been read.
					root.DeleteFolderData();
					root.DeleteFileAttributes();
				}
				catch ( Exception e )
				{
					// The callback runs on another thread, where an exception could not fail the
					// test directly. It is kept here for the test to check.
					Error = e;
				}
				Done.Set();
			}
		}

		private class ProgressRecorder : NamedProgresssObserver
		{
			public readonly List<string> Files = new List<string>();

			public override void ReceiveData( ProgressObserverData data )
			{
				// Updates may come from the scanner thread while the list is shared with the test.
				lock ( Files )
				{
					Files.Add( data.GetUpdate() );
				}
			}
		}

		[Fact]
		public void DiskScannerReportsTheSizesOfAFolderTree()
		{
			string tree = Path.Combine( folder_, "tree" );
			Directory.CreateDirectory( Path.Combine( tree, "sub", "deeper" ) );
			// 10 + 300 + 5 gives 315 bytes in 3 files. Below the root are 2 folders, sub and
			// deeper. Under sub lie 300 + 5 = 305 bytes. Each of the 3 files gives one progress
			// update carrying its full path.
			File.WriteAllBytes( Path.Combine( tree, "a.txt" ), new byte[10] );
			File.WriteAllBytes( Path.Combine( tree, "sub", "b.bin" ), new byte[300] );
			File.WriteAllBytes( Path.Combine( tree, "sub", "deeper", "c.dat" ), new byte[5] );
			var scan = new ScanRecorder();
			var progress = new ProgressRecorder();

			DiskScannerCSharp.ScanFolder( tree, scan, progress );

			Assert.True( scan.Done.WaitOne( 10000 ) );
			Assert.Null( scan.Error );
			Assert.Equal( 3UL, scan.FileCount );
			Assert.Equal( 315UL, scan.FileSize );
			Assert.Equal( 2, scan.RootDirectories );
			Assert.Equal( "sub", scan.SubName );
			Assert.Equal( 305, scan.SubSize );
			// The result must come from a thread other than the test's.
			Assert.NotEqual( Thread.CurrentThread.ManagedThreadId, scan.ThreadId );
			Assert.Contains( Path.Combine( tree, "sub", "b.bin" ), progress.Files );
			Assert.Equal( 3, progress.Files.Count );
		}

		[Fact]
		public void DiskScannerRefusesAMissingFolder()
		{
			// A missing folder throws at the call itself, with no progress observer given.
			Assert.Throws<DirectoryNotFoundException>( () => DiskScannerCSharp.ScanFolder( Path.Combine( folder_, "none" ), new ScanRecorder(), null ) );
		}

		[Fact]
		public void PayloadStatusComesFromThePayloadDatabaseFolder()
		{
			// Only the tune-up entry matches its guid, and its version comes back as the string
			// "2". An unknown guid gives an empty list rather than an error.
			File.WriteAllText( Path.Combine( folder_, "payloads.xml" ),
				"<payloads><payload guid=\"tune-up\" version=\"2\" status=\"DOWNLOAD_SUCCEEDED\"/><payload guid=\"other\" status=\"DOWNLOAD_FAILED\"/></payloads>" );
			using ( TelrivoClient client = new TelrivoClient( folder_ ) )
			{
				PayloadList payloads = client.getPayloadByGuid( "tune-up" );
				Assert.Equal( 1U, payloads.size() );
				Assert.True( payloads.get( 0 ).status().operatorEquals( PayloadStatus.DOWNLOAD_SUCCEEDED() ) );
				Assert.Equal( "2", payloads.get( 0 ).version() );
				Assert.Equal( 0U, client.getPayloadByGuid( "not-registered" ).size() );
			}
		}

		[Fact]
		public void NoVistaDiagnosticEventsAreFound()
		{
			VistaDiagnosticEvents events = VistaDiagnosticEvents.instance();
			// Both searches run before the counts are read. On the test machine both counts are
			// zero.
			events.findMemoryDiagnosticEvents();
			events.findDiskDiagnosticEvents();
			Assert.Equal( 0U, events.memoryDiagnosticEventCount() );
			Assert.Equal( 0U, events.diskDiagnosticEventCount() );
		}

		[Fact]
		public void UnknownAlertTypeNameGivesTheLastValue()
		{
			// An unknown name maps to AlertType_LASTVALUE rather than throwing. A known name gives
			// its constant.
			Assert.Equal( AlertType.AlertType_ENUM.AlertType_LASTVALUE, AlertType.getConstantByString( "NO_SUCH_TYPE" ).enumValue() );
			Assert.True( AlertType.getConstantByString( "DRIVER_ISSUE" ).operatorEquals( AlertType.DRIVER_ISSUE() ) );
		}
	}
}
