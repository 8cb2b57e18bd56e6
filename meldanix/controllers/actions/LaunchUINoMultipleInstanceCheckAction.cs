using System.Diagnostics;
using System.Windows.Forms;
using meldanix.models.properties;
using PelviMex.Actions;

namespace meldanix.controllers.actions
{
	/// <summary>
	/// Starts the program again, with its window, while this one is still running (after a
	/// scheduled or help-and-support run).
	/// </summary>
	public class LaunchUINoMultipleInstanceCheckAction : IAction
	{
		public void Execute()
		{
			Process.Start( Application.ExecutablePath );
		}

		public string HeaderString
		{
			get { return MeldanixLocalization.GetString( "title" ); }
		}

		public bool CanExecute()
		{
			return true;
		}
	}
}
