/*
 * Tests the disk utility control against a small file tree written to a new temporary folder for
 * each test. The helpers put the control on a shown form, type a folder into its only combo box
 * and raise its Scan button's click through reflection. They then pump messages until the only
 * list view fills. Sorting is driven the same way, by raising column clicks on that list, and each
 * test reads the item texts and subitem tags back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using formsview.apps.diskutilityapp;
using meldanix.models.properties;
using Xunit;

namespace Meldanix.Tests
{
	public class DiskUtilityTests : IDisposable
	{
		/// <summary>
		/// Folder entries are expected with a trailing separator and files without one, so the
		/// expected names are built with this.
		/// </summary>
		private static readonly string Sep = Path.DirectorySeparatorChar.ToString();
		/// <summary>
		/// xUnit makes a new instance for each test, so each test gets its own tree, which Dispose
		/// deletes recursively.
		/// </summary>
		private readonly string tree_ = Path.Combine( Path.GetTempPath(), "diskutility-" + Guid.NewGuid().ToString( "N" ) );

		/// <summary>
		/// alpha 10 bytes (2024), beta 2048 bytes in two files, one a folder deeper (newest 2020),
		/// gamma 9 bytes (2022), readme.txt 100 bytes (2023). Sorted as text, "10 B" comes before
		/// "9 B" and "01/15/2024" before "12/01/2020".
		/// </summary>
		public DiskUtilityTests()
		{
			// beta's size comes from two files, 1000 + 1048 = 2048, one of them in a subfolder, so
			// the scan must add up nested files.
			Write( Path.Combine( "alpha", "a.txt" ), 10, new DateTime( 2024, 1, 15, 10, 0, 0 ) );
			Write( Path.Combine( "beta", "b1.bin" ), 1000, new DateTime( 2020, 11, 1, 9, 30, 0 ) );
			Write( Path.Combine( "beta", "deep", "b2.bin" ), 1048, new DateTime( 2020, 12, 1, 8, 15, 0 ) );
			Write( Path.Combine( "gamma", "g.dat" ), 9, new DateTime( 2022, 6, 30, 18, 45, 0 ) );
			Write( "readme.txt", 100, new DateTime( 2023, 3, 3, 12, 0, 0 ) );
		}

		public void Dispose()
		{
			Directory.Delete( tree_, true );
		}

		private void Write( string name, int size, DateTime modified )
		{
			string path = Path.Combine( tree_, name );
			// For "readme.txt" the directory is the tree root itself; CreateDirectory also makes
			// any missing parent folders.
			Directory.CreateDirectory( Path.GetDirectoryName( path ) );
			File.WriteAllBytes( path, new byte[size] );
			// The time is set after writing, because writing the bytes would set the last write
			// time to now.
			File.SetLastWriteTime( path, modified );
		}

		/// <summary>
		/// Polls for up to 10 seconds while processing window messages; on timeout it returns
		/// quietly and the caller's next assertion fails.
		/// </summary>
		private static void PumpUntil( Func<bool> done )
		{
			DateTime end = DateTime.Now.AddSeconds( 10 );
			while ( !done() && DateTime.Now < end )
			{
				Application.DoEvents();
				Thread.Sleep( 10 );
			}
		}

		/// <summary>
		/// Calls a protected On... handler by reflection, so the control reacts as if the event
		/// came from the user.
		/// </summary>
		private static void Invoke( Control control, string method, EventArgs e )
		{
			control.GetType().GetMethod( method, BindingFlags.Instance | BindingFlags.NonPublic ).Invoke( control, new object[] { e } );
		}

		private static string[] Names( ListView list )
		{
			return list.Items.Cast<ListViewItem>().Select( item => item.Text ).ToArray();
		}

		/// <summary>
		/// Finds the button by its localized caption; Single throws unless exactly one button
		/// carries that text.
		/// </summary>
		private static Button Button( DiskUtilityApp app, string key )
		{
			return Forms.All( app ).OfType<Button>().Single( button => button.Text == MeldanixLocalization.GetString( key ) );
		}

		/// <summary>
		/// Shows the disk utility on a form and has its Scan button scan a folder.
		/// </summary>
		private static DiskUtilityApp Scan( Form form, string folder )
		{
			var app = new DiskUtilityApp { Dock = DockStyle.Fill };
			form.Controls.Add( app );
			// Showing the form creates the control's handles before the scan starts.
			form.Show();
			Forms.All( app ).OfType<ComboBox>().Single().Text = folder;
			Invoke( Button( app, "DiskUtilityPage.scan" ), "OnClick", EventArgs.Empty );
			return app;
		}

		private static ListView ScanResult( DiskUtilityApp app )
		{
			// Scan results arrive later, so this waits until the list has items.
			ListView list = Forms.All( app ).OfType<ListView>().Single();
			PumpUntil( () => list.Items.Count > 0 );
			return list;
		}

		[Fact]
		public void TheDiskUtilityListsTheFoldersOfATreeWithTheirSizesAndSortsByTheClickedColumn()
		{
			using ( var form = new Form() )
			{
				ListView list = ScanResult( Scan( form, tree_ ) );

				// Sizes are read from the size subitem's Tag as numbers, not from its display
				// text.
				var sizes = list.Items.Cast<ListViewItem>().ToDictionary( item => item.Text, item => (long)item.SubItems[1].Tag );
				Assert.Equal( new Dictionary<string, long> { { "alpha" + Sep, 10 }, { "beta" + Sep, 2048 }, { "gamma" + Sep, 9 }, { "readme.txt", 100 } }, sizes );

				// Column 1 sorts by size ascending, 9, 10, 100, 2048; as text "10 B" would sort
				// before "9 B".
				Invoke( list, "OnColumnClick", new ColumnClickEventArgs( 1 ) );
				Assert.Equal( new[] { "gamma" + Sep, "alpha" + Sep, "readme.txt", "beta" + Sep }, Names( list ) );

				// First click on the date column sorts ascending: beta 2020, gamma 2022, readme
				// 2023, alpha 2024.
				Invoke( list, "OnColumnClick", new ColumnClickEventArgs( 2 ) );
				Assert.Equal( new[] { "beta" + Sep, "gamma" + Sep, "readme.txt", "alpha" + Sep }, Names( list ) );
				// beta's date is its newest file, b2.bin at 2020-12-01, not b1.bin's 2020-11-01.
				Assert.Equal( new DateTime( 2020, 12, 1, 8, 15, 0 ), list.Items[0].SubItems[2].Tag );

				// Clicking the same column again reverses the order.
				Invoke( list, "OnColumnClick", new ColumnClickEventArgs( 2 ) );
				Assert.Equal( new[] { "alpha" + Sep, "readme.txt", "gamma" + Sep, "beta" + Sep }, Names( list ) );
			}
		}

		[Fact]
		public void AFolderThatIsNotThereIsRefusedAndNoScanStarts()
		{
			using ( var form = new Form() )
			{
				// The path does not exist, so the scan is expected to be refused.
				DiskUtilityApp app = Scan( form, Path.Combine( tree_, "none" ) );

				Assert.Empty( Forms.All( app ).OfType<ListView>().Single().Items );
				// The Scan button stays enabled, since no scan is running.
				Assert.True( Button( app, "DiskUtilityPage.scan" ).Enabled );
				Assert.Contains( Forms.All( app ).OfType<Label>(), label => label.Text.Contains( Path.Combine( tree_, "none" ) ) );
			}
		}
	}
}
