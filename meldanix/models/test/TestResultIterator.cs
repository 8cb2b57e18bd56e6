using asapi;
using meldanix.models.script.scriptresult;

namespace meldanix.models.test
{
	/// <summary>
	/// Tells a result handler of one test's run in a finished script: the test with its overall
	/// result and error code, then the test's tips when it did not pass, then the end. The engine
	/// reports no events of a run, so OnEvent is not called. A handler that answers false ends it.
	/// </summary>
	public class TestResultIterator
	{
		private readonly MultiPassTestRun run_;
		private readonly ITestResultHandler handler_;

		/// <summary>The run of one test of the script, told to the handler.</summary>
		public TestResultIterator( MultiPassTestRun run, Script script, ITestResultHandler handler )
		{
			run_ = run;
			handler_ = handler;
		}

		public void Start()
		{
			TestRunSpec spec = run_.testRunSpec();
			Test test = spec.test();
			TestResult result = run_.overallResult();
			if ( !handler_.OnTest( test.localizedName(), result, run_.getErrorCode(), test, spec.device() ) )
			{
				return;
			}
			if ( result.operatorNotEquals( TestResult.PASS() ) )
			{
				for ( uint i = 0; i < test.tipCount(); i++ )
				{
					Tip tip = test.tip( i );
					if ( !handler_.OnTip( tip.type(), tip.text(), tip.extended_text() ) )
					{
						return;
					}
				}
			}
			handler_.OnTestExit();
		}
	}
}
