using System;
using asapi;
using meldanix.helpers.externalinterfaces;

namespace meldanix.controllers.actions.testing
{
	/// <summary>
	/// A change of a test run that the engine reports: what changed and the run.
	/// </summary>
	public class TestStateChangeArgs : EventArgs, TestStateArgsInterface
	{
		private readonly TestRunEventType type_;
		private readonly TestRunInfo testRunInfo_;

		public TestStateChangeArgs( TestRunEventType type, TestRunInfo testRunInfo )
		{
			type_ = type;
			testRunInfo_ = testRunInfo;
		}

		public TestRunEventType Type
		{
			get { return type_; }
		}

		public TestRunInfo TestRunInfo
		{
			get { return testRunInfo_; }
		}
	}
}
