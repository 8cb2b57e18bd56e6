using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using Timer = System.Windows.Forms.Timer;

namespace Meldanix.Tests
{
	/// <summary>
	/// What the tests read of the controls and dialogs the program shows.
	/// </summary>
	internal static class Forms
	{
		/// <summary>
		/// Every control inside the control, at any depth.
		/// </summary>
		public static IEnumerable<Control> All( Control control )
		{
			foreach ( Control child in control.Controls )
			{
				yield return child;
				foreach ( Control grandchild in All( child ) )
				{
					yield return grandchild;
				}
			}
		}

		/// <summary>
		/// Saves in the save dialog as soon as it shows the name it offers (that offered answers
		/// true for), in the given folder.
		/// </summary>
		public static void SaveTheOfferedFileIn( string folder, Func<string, bool> offered )
		{
			Timer timer = new Timer { Interval = 100 };
			timer.Tick += delegate {
				foreach ( Form form in Application.OpenForms )
				{
					Button save = All( form ).OfType<Button>().FirstOrDefault( b => b.Text == "Save" );
					ComboBox name = All( form ).OfType<ComboBox>().FirstOrDefault( c => offered( c.Text ) );
					if ( save != null && name != null )
					{
						timer.Stop();
						name.Text = Path.Combine( folder, name.Text );
						save.PerformClick();
						return;
					}
				}
			};
			timer.Start();
		}

		/// <summary>
		/// Runs work on a thread of its own, as a UI thread with a message queue of its own, and
		/// rethrows what it threw.
		/// </summary>
		public static void OnOwnThread( ThreadStart work )
		{
			Exception thrown = null;
			Thread thread = new Thread( delegate() {
				try
				{
					work();
				}
				catch ( Exception e )
				{
					thrown = e;
				}
			} );
			thread.SetApartmentState( ApartmentState.STA );
			thread.Start();
			Assert.True( thread.Join( TimeSpan.FromSeconds( 60 ) ), "the UI thread did not end" );
			if ( thrown != null )
			{
				ExceptionDispatchInfo.Capture( thrown ).Throw();
			}
		}
	}
}
