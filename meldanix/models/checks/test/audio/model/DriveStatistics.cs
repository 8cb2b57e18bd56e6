using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using libDiskScanner;

namespace meldanix.models.checks.test.audio.model
{
	/// <summary>
	/// Counts the files of a drive and their sizes by extension (".mp3", ".doc"; "" for none),
	/// with libDiskScanner, which walks the drive on a worker thread. The totals are published
	/// when the scan ends. OnScanStopped is raised once: when the scan ends (on the scanner's
	/// thread) or when it is stopped (on the caller's).
	/// </summary>
	public class DriveStatistics
	{
		public delegate void UpdateEvent();

		/// <summary>The size of the files in a folder and every folder below it.</summary>
		public class DirectoryDetail
		{
			public long treefilesize;
		}

		private class ScanObserver : NamedDiskScannerObserver
		{
			private readonly DriveStatistics owner_;

			public ScanObserver( DriveStatistics owner )
			{
				owner_ = owner;
			}

			public override void ReceiveData( DiskScannerObserverData data )
			{
				owner_.Count( data );
			}
		}

		private int stopped_;
		private ScanObserver observer_;

		public event UpdateEvent OnScanStopped;

		public DriveStatistics( DriveInfo drive )
		{
			Driveinfo = drive;
			TreefilecountByExtensionCategory = new Dictionary<string, long>();
			TreefilesizeByExtensionCategory = new Dictionary<string, long>();
		}

		public DriveInfo Driveinfo { get; private set; }

		/// <summary>The files of the drive by extension (replaced when a scan ends).</summary>
		public Dictionary<string, long> TreefilecountByExtensionCategory { get; private set; }

		/// <summary>The bytes of the files of the drive by extension (replaced when a scan ends).</summary>
		public Dictionary<string, long> TreefilesizeByExtensionCategory { get; private set; }

		public void StartScan()
		{
			stopped_ = 0;
			observer_ = new ScanObserver( this );
			DiskScannerCSharp.ScanFolder( Driveinfo.RootDirectory.FullName, observer_, null );
		}

		/// <summary>
		/// The scanner has no way to stop a scan: it runs to its end, but the scan counts as
		/// stopped now.
		/// </summary>
		public void StopScan()
		{
			Stopped();
		}

		/// <summary>Runs on the scanner's thread with every file of the drive.</summary>
		private void Count( DiskScannerObserverData data )
		{
			Dictionary<string, long> counts = new Dictionary<string, long>();
			Dictionary<string, long> sizes = new Dictionary<string, long>();
			FileAttributeArray files = data.m_DriveFileArray;
			for ( uint i = 0; i < files.Length(); i++ )
			{
				FileAttribute file = files.GetAt( i );
				string extension = Path.GetExtension( file.GetFileName() ).ToLowerInvariant();
				long count, size;
				counts.TryGetValue( extension, out count );
				sizes.TryGetValue( extension, out size );
				counts[extension] = count + 1;
				sizes[extension] = size + (long)file.m_fileSize;
			}
			TreefilecountByExtensionCategory = counts;
			TreefilesizeByExtensionCategory = sizes;
			FolderData root = data.m_Directory;
			root.DeleteFolderData();
			root.DeleteFileAttributes();
			Stopped();
		}

		private void Stopped()
		{
			UpdateEvent stopped = OnScanStopped;
			if ( Interlocked.Exchange( ref stopped_, 1 ) == 0 && stopped != null )
			{
				stopped();
			}
		}
	}
}
