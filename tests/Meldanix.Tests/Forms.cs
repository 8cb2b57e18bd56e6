using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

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
	}
}
