using meldanix.helpers.externalinterfaces;
using PelviMex.Actions;

namespace meldanix.controllers.actions.utility
{
	/// <summary>
	/// Stands for a request that no action answers: running it logs the message.
	/// </summary>
	public class ErrorAction : IAction
	{
		private static readonly MeldanixLog LOG = MeldanixLog.GetLogger( typeof(ErrorAction) );

		private readonly string message_;

		public ErrorAction( string message )
		{
			message_ = message;
		}

		public void Execute()
		{
			LOG.Error( "No action for the request: " + message_ );
		}

		public string HeaderString
		{
			get { return message_; }
		}

		public bool CanExecute()
		{
			return true;
		}
	}
}
