using asapi;
using meldanix.helpers.externalinterfaces;
using meldanix.models.engine;
using meldanix.models.properties;
using meldanix.models.script;
using PelviMex.Actions;

namespace meldanix.controllers.actions.testing
{
	/// <summary>
	/// Runs a script on the engine (through its script runner). When the script has finished,
	/// aborted or not, OnScriptFinishedRunning is called on the UI thread.
	/// </summary>
	public class RunScriptAction : IAction
	{
		private readonly UIScriptContainer container_;
		private readonly ScriptObserverWrapper observer_ = new ScriptObserverWrapper();

		public Action OnScriptFinishedRunning;

		public RunScriptAction( UIScriptContainer container )
		{
			container_ = container;
		}

		public void Execute()
		{
			observer_.OnScriptStateChange += ScriptStateChanged;
			container_.Script.registerScriptObserver( observer_ );
			ScriptRunner.instance().runScript( container_.Script );
		}

		private void ScriptStateChanged( object source, ScriptStateChangeEventInterface args )
		{
			if ( args.Type != ScriptEventType.SCRIPT_FINISHED )
			{
				return;
			}
			container_.Script.unRegisterScriptObserver( observer_ );
			MainController.Instance.QueueAsynchronousProcess( delegate {
				Action finished = OnScriptFinishedRunning;
				if ( finished != null )
				{
					finished();
				}
			} );
		}

		public string HeaderString
		{
			get { return container_.Script.description(); }
		}

		public bool CanExecute()
		{
			return true;
		}
	}
}
