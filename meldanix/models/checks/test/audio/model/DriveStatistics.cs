using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace meldanix.models.checks.test.audio.model
{
	/// <summary>
	/// Counts the files of a drive and their sizes by extension (".mp3", ".doc"; "" for none),
	/// walking its folders on a worker thread. The totals are published as the walk goes, every
	/// few hundred files, and OnScanStopped is raised (on the worker thread) when the walk ends or
	/// is stopped. Folders that cannot be read, and links to folders, are passed over.
	/// </summary>
	public class DriveStatistics
	{
		public delegate void UpdateEvent();

		/// <summary>The size of the files in a folder and every folder below it.</summary>
		public class DirectoryDetail
		{
			public long treefilesize;
		}

		private const int PublishEvery = 500;

		private volatile bool stopping_;
		private Thread worker_;

		public event UpdateEvent OnScanStopped;

		public DriveStatistics( DriveInfo drive )
		{
			Driveinfo = drive;
			TreefilecountByExtensionCategory = new Dictionary<string, long>();
			TreefilesizeByExtensionCategory = new Dictionary<string, long>();
		}

		public DriveInfo Driveinfo { get; private set; }

		/// <summary>The files seen so far by extension (a copy, replaced as the walk goes).</summary>
		public Dictionary<string, long> TreefilecountByExtensionCategory { get; private set; }

		/// <summary>The bytes of the files seen so far by extension (a copy, replaced as the walk goes).</summary>
		public Dictionary<string, long> TreefilesizeByExtensionCategory { get; private set; }

		public void StartScan()
		{
			stopping_ = false;
			worker_ = new Thread( Scan ) { IsBackground = true, Name = "Drive statistics " + Driveinfo.Name };
			worker_.Start();
		}

		public void StopScan()
		{
			stopping_ = true;
		}

		private void Scan()
		{
			Dictionary<string, long> counts = new Dictionary<string, long>();
			Dictionary<string, long> sizes = new Dictionary<string, long>();
			Stack<DirectoryInfo> folders = new Stack<DirectoryInfo>();
			folders.Push( Driveinfo.RootDirectory );
			int files = 0;
			while ( folders.Count > 0 && !stopping_ )
			{
				DirectoryInfo folder = folders.Pop();
				try
				{
					foreach ( DirectoryInfo child in folder.GetDirectories() )
					{
						// A link to a folder is not followed: it may lead back up the tree.
						if ( ( child.Attributes & FileAttributes.ReparsePoint ) == 0 )
						{
							folders.Push( child );
						}
					}
					foreach ( FileInfo file in folder.GetFiles() )
					{
						string extension = file.Extension.ToLowerInvariant();
						long count, size;
						counts.TryGetValue( extension, out count );
						sizes.TryGetValue( extension, out size );
						counts[extension] = count + 1;
						sizes[extension] = size + file.Length;
						if ( ++files % PublishEvery == 0 )
						{
							Publish( counts, sizes );
						}
					}
				}
				catch ( UnauthorizedAccessException )
				{
				}
				catch ( IOException )
				{
				}
			}
			Publish( counts, sizes );
			UpdateEvent stopped = OnScanStopped;
			if ( stopped != null )
			{
				stopped();
			}
		}

		private void Publish( Dictionary<string, long> counts, Dictionary<string, long> sizes )
		{
			TreefilecountByExtensionCategory = new Dictionary<string, long>( counts );
			TreefilesizeByExtensionCategory = new Dictionary<string, long>( sizes );
		}
	}
}
