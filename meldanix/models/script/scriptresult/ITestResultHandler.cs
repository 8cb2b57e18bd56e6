using asapi;

namespace meldanix.models.script.scriptresult
{
	/// <summary>
	/// Told by TestResultIterator of one test's run: the test and its result, each event of its
	/// passes, each tip for it, and the end. An answer of false stops the iteration.
	/// </summary>
	public interface ITestResultHandler
	{
		bool OnTest( string testName, TestResult overallTestResult, string errorCode, Test test, Device device );

		bool OnEvent( string eventName, string message, System.DateTime timestamp, uint passNumber, TestResult passTestResult, UIEventType uiEventType );

		bool OnTip( TipType tipType, string text, string extendedText );

		bool OnTestExit();
	}
}
