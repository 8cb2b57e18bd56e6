using asapi;
using meldanix.models.properties;
using PelviMex.Actions;

namespace meldanix.controllers.actions.testing
{
	/// <summary>
	/// Stops a running script; its tests end as aborted by the user.
	/// </summary>
	public class AbortScriptAction : IAction
	{
		private readonly Script script_;

		public AbortScriptAction( Script script )
		{
			script_ = script;
		}

		public void Execute()
		{
			script_.abort();
		}

		public string HeaderString
		{
			get { return MeldanixLocalization.GetString( "cancel" ); }
		}

		public bool CanExecute()
		{
			return true;
		}
	}
}
