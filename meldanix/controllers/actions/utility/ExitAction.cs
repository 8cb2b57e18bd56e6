using System.Windows.Forms;
using asapi;
using meldanix.models.properties;
using PelviMex.Actions;

namespace meldanix.controllers.actions.utility
{
	/// <summary>
	/// Ends the program: marks the exit as started, so the main window lets itself close, and
	/// ends the UI loop. A user's exit (abortRunningTests) first stops the tests that are
	/// running; the program's own exits (the licence refused, a burn-in run done) pass false.
	/// </summary>
	public class ExitAction : IAction
	{
		private readonly bool abortRunningTests_;

		public ExitAction( bool abortRunningTests ) : this( abortRunningTests, false )
		{
		}

		/// <summary>
		/// The close buttons of the windows drawn without a title bar say so with fromCloseButton;
		/// theirs is a user's exit, which stops the running tests as the windows' close boxes do.
		/// </summary>
		public ExitAction( bool abortRunningTests, bool fromCloseButton )
		{
			abortRunningTests_ = abortRunningTests || fromCloseButton;
		}

		public void Execute()
		{
			MainController.Instance.ExitInitiated = true;
			if ( abortRunningTests_ && asapicsharp.areTestsRunning() )
			{
				ScriptRunner.instance().abort();
				// The aborted run ends and tells its observers, which Invoke onto this thread,
				// while the windows they update are still there.
				while ( asapicsharp.areTestsRunning() )
				{
					Application.DoEvents();
					System.Threading.Thread.Sleep( 10 );
				}
			}
			// The windows are closed, which ends the UI loop of the main window. Mono's
			// Application.Exit would also leave a quit message for another thread's loop.
			foreach ( Form form in new System.Collections.ArrayList( Application.OpenForms ) )
			{
				form.Close();
			}
		}

		public string HeaderString
		{
			get { return MeldanixLocalization.GetString( "CUIWindow.exit" ); }
		}

		public bool CanExecute()
		{
			return true;
		}
	}
}
