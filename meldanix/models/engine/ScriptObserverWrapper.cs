/*
 * Turns the engine's script callbacks into one .NET event. Each override maps its callback to a
 * single ScriptEventType and hands it to Raise, which wraps that type in a new args object. The
 * Script argument is dropped, so listeners learn only what kind of change happened, not which
 * script.
 */
using System;
using asapi;
using meldanix.helpers.externalinterfaces;
using meldanix.models.scriptlet.external;

namespace meldanix.models.engine
{
	/// <summary>
	/// The engine's script observer as a .NET event: each callback of a script raises
	/// OnScriptStateChange with the kind of change. It is raised on the engine's thread.
	/// </summary>
	public class ScriptObserverWrapper : ScriptObserver
	{
		/// <summary>
		/// Private, so listeners reach it only as EventArgs or ScriptStateChangeEventInterface; its
		/// Type is set once, at construction.
		/// </summary>
		private class ScriptStateChangeArgs : EventArgs, ScriptStateChangeEventInterface
		{
			public ScriptStateChangeArgs( ScriptEventType type )
			{
				Type = type;
			}

			public ScriptEventType Type { get; private set; }
		}

		public event ScriptObserverEventHandlerDelegate OnScriptStateChange;

		public override void handleScriptStart( Script script )
		{
			Raise( ScriptEventType.SCRIPT_START );
		}

		public override void handlePassStart( Script script )
		{
			Raise( ScriptEventType.PASS_START );
		}

		public override void handlePassFinished( Script script )
		{
			Raise( ScriptEventType.PASS_FINISHED );
		}

		public override void handleScriptAborting( Script script )
		{
			Raise( ScriptEventType.SCRIPT_ABORTING );
		}

		public override void handleScriptAborted( Script script )
		{
			Raise( ScriptEventType.SCRIPT_ABORTED );
		}

		public override void handleScriptMaxTimeExceeded( Script script )
		{
			Raise( ScriptEventType.SCRIPT_MAX_TIME_EXCEEDED );
		}

		public override void handleScriptFinished( Script script )
		{
			Raise( ScriptEventType.SCRIPT_FINISHED );
		}

		public override void handleScriptEvent( Script script )
		{
			Raise( ScriptEventType.SCRIPT_EVENT );
		}

		public override void handleTestProgressMessage( Script script )
		{
			Raise( ScriptEventType.TEST_PROGRESS_MESSAGE );
		}

		public override void handleEngineShutDown( Script script )
		{
			Raise( ScriptEventType.ENGINE_SHUTDOWN );
		}

		public override void handleScriptFinalSummary( Script script )
		{
			Raise( ScriptEventType.SCRIPT_FINAL_SUMMARY );
		}

		/// <summary>
		/// The item description is dropped; listeners get only MISSING_ITEM_TEST_RUN.
		/// </summary>
		public override void handleMissingItemForTestRun( Script script, string itemDescription )
		{
			Raise( ScriptEventType.MISSING_ITEM_TEST_RUN );
		}

		private void Raise( ScriptEventType type )
		{
			// The handler is copied to a local first, so an unsubscribe on another thread between
			// the null check and the call cannot leave a null delegate to invoke.
			ScriptObserverEventHandlerDelegate handler = OnScriptStateChange;
			if ( handler != null )
			{
				// The sender is this wrapper, not the script that called back.
				handler( this, new ScriptStateChangeArgs( type ) );
			}
		}
	}
}
