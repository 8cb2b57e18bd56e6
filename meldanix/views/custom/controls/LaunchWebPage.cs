using meldanix.controllers.actions.utility;
using PelviMex.Actions;

namespace meldanix.views.custom.controls
{
	/// <summary>
	/// The action that opens a web address in the user's browser; it cannot run without one. The
	/// shell opens it as it opens the Windows tools (RunExternalToolAction).
	/// </summary>
	public class LaunchWebPage : IAction
	{
		private readonly string url_;

		public LaunchWebPage( string url )
		{
			url_ = url;
		}

		public string HeaderString
		{
			get { return url_; }
		}

		public bool CanExecute()
		{
			return !string.IsNullOrEmpty( url_ );
		}

		public void Execute()
		{
			if ( CanExecute() )
			{
				new RunExternalToolAction( url_ ).Execute();
			}
		}
	}
}
