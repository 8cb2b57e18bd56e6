/*
 * Each of the eight observer callbacks forwards its run, unchanged, to Raise with the
 * TestRunEventType that matches the callback, so a subscriber tells the callbacks apart only by
 * that type. Nothing else is kept between calls.
 */
using System;
using asapi;
using meldanix.controllers.actions.testing;
using meldanix.helpers.externalinterfaces;
using meldanix.models.scriptlet.external;

namespace meldanix.views.custom.controls
{
	/// <summary>
	/// The engine's test-run observer as a .NET event: each callback of a test run raises
	/// OnTestStateChanged with the kind of change and the run. It is raised on the engine's
	/// thread.
	/// </summary>
	public class TestRunObserverWrapper : TestRunObserver
	{
		public event TestRunObserverEventHandlerDelegate OnTestStateChanged;

		public override void handleTestStart( TestRunInfo testRun )
		{
			Raise( TestRunEventType.TESTING_START, testRun );
		}

		public override void handleTestAborting( TestRunInfo testRun )
		{
			Raise( TestRunEventType.TESTING_ABORTING, testRun );
		}

		public override void handleTestAborted( TestRunInfo testRun )
		{
			Raise( TestRunEventType.TESTING_ABORTED, testRun );
		}

		public override void handleTestFinished( TestRunInfo testRun )
		{
			Raise( TestRunEventType.TESTING_FINISHED, testRun );
		}

		public override void handleTestNotStarted( TestRunInfo testRun )
		{
			Raise( TestRunEventType.TESTING_NOT_STARTED, testRun );
		}

		public override void handleTestEvent( TestRunInfo testRun )
		{
			Raise( TestRunEventType.TEST_EVENT, testRun );
		}

		public override void handleTestPercentComplete( TestRunInfo testRun )
		{
			Raise( TestRunEventType.TEST_PERCENT_COMPLETE, testRun );
		}

		public override void handleTestProgressMessage( TestRunInfo testRun )
		{
			Raise( TestRunEventType.TEST_PROGRESS_MESSAGE, testRun );
		}

		private void Raise( TestRunEventType type, TestRunInfo testRun )
		{
			// The delegate is read once into a local, so a subscriber removed from another thread
			// between the null check and the call cannot leave a null to invoke.
			TestRunObserverEventHandlerDelegate handler = OnTestStateChanged;
			if ( handler != null )
			{
				// With no subscribers the callback is dropped, and no TestStateChangeArgs is made.
				handler( this, new TestStateChangeArgs( type, testRun ) );
			}
		}
	}
}
