/*
 * Each static Show builds a form, adds none, one or two buttons in that order, shows the form
 * modally and disposes it when ShowDialog returns. The constructor is private, so these overloads
 * are the only way to show one. The message wraps at 400 pixels, and the window grows or shrinks
 * to fit its content.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PelviMex.Actions;
using meldanix.views.custom.controls;

namespace meldanix.views.pages.testing.scriptresult
{
	/// <summary>
	/// The outcome of a scheduled maintenance run, told in a modal window: the message, and up to
	/// two buttons, each running its actions in turn (those that may run) when it is clicked.
	/// Closing the window runs none.
	/// </summary>
	public class ScheduledMaintenanceResultForm : Form
	{
		private ScheduledMaintenanceResultForm( string message, string title )
		{
			Text = title;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MinimizeBox = false;
			MaximizeBox = false;
			StartPosition = FormStartPosition.CenterScreen;
			AutoSize = true;
			AutoSizeMode = AutoSizeMode.GrowAndShrink;
			TableLayoutPanel table = new TableLayoutPanel { AutoSize = true, Dock = DockStyle.Fill, ColumnCount = 1, Padding = new Padding( 10 ) };
			table.Controls.Add( new SmartLabel { Text = message, AutoSize = true, MaximumSize = new Size( 400, 0 ) } );
			Buttons = new FlowLayoutPanel { AutoSize = true, Anchor = AnchorStyles.Right };
			table.Controls.Add( Buttons );
			Controls.Add( table );
		}

		private FlowLayoutPanel Buttons { get; set; }

		private void AddButton( string text, List<IAction> actions )
		{
			Button button = new Button { Text = text, AutoSize = true };
			button.Click += delegate
			{
				// Close comes before the actions, but for a modal form it ends ShowDialog only
				// after this handler returns. The actions therefore still run inside the click,
				// before Show returns and disposes the form.
				Close();
				foreach ( IAction action in actions )
				{
					// Actions whose CanExecute is false are skipped; the rest run in list order.
					if ( action.CanExecute() )
					{
						action.Execute();
					}
				}
			};
			Buttons.Controls.Add( button );
		}

		public static void Show( string message, string title )
		{
			using ( ScheduledMaintenanceResultForm form = new ScheduledMaintenanceResultForm( message, title ) )
			{
				// With no buttons added, the title bar's close box is the only way to end the
				// dialog.
				form.ShowDialog();
			}
		}

		public static void Show( string message, string title, string buttonText, List<IAction> actions )
		{
			using ( ScheduledMaintenanceResultForm form = new ScheduledMaintenanceResultForm( message, title ) )
			{
				form.AddButton( buttonText, actions );
				form.ShowDialog();
			}
		}

		public static void Show( string message, string title, string buttonText, List<IAction> actions, string secondButtonText, List<IAction> secondActions )
		{
			using ( ScheduledMaintenanceResultForm form = new ScheduledMaintenanceResultForm( message, title ) )
			{
				form.AddButton( buttonText, actions );
				form.AddButton( secondButtonText, secondActions );
				form.ShowDialog();
			}
		}
	}
}
