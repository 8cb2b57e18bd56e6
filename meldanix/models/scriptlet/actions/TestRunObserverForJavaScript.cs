/*
 * Turns test-run events into JavaScript call statements and queues them for a page to run. Only
 * three events produce output: start, percent complete and finished, each as a call to a function
 * under ObserverUtilities.Namespace. Text arguments are wrapped by
 * ObserverUtilities.SingleQuotedString; every other handler is empty.
 */
using PelviMex.AddOn;
using asapi;

namespace meldanix.models.scriptlet.actions
{
    class TestRunObserverForJavaScript : TestRunObserver
    {
        /// <summary>
        /// The queue supplied at construction receives every statement this observer builds.
        /// </summary>
        private meldanix.helpers.externalinterfaces.JavaScriptQueueInterface queue_;

        internal TestRunObserverForJavaScript(meldanix.helpers.externalinterfaces.JavaScriptQueueInterface queue)
        {
            queue_ = queue;
        }

        /*******************************************************************
         * Callback
         *******************************************************************/
        override public void handleTestAborted(TestRunInfo testRun)
        {
        }

        override public void handleTestAborting(TestRunInfo testRun)
        {
        }

        override public void handleTestEvent(TestRunInfo testRun)
        {
        }

        /// <summary>
        /// For namespace N, the statement has the form
        /// N.TestFinished('key','name','result','localized result', ['tip1','tip2'] ); with no tips
        /// the list is written as [].
        /// </summary>
        override public void handleTestFinished(TestRunInfo testRun)
        {
            Test test = testRun.test();

            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            builder.Append(ObserverUtilities.Namespace);
            builder.Append("TestFinished(");
            builder.Append(ObserverUtilities.SingleQuotedString(test.keyInModule()));
            builder.Append(",");
            builder.Append(ObserverUtilities.SingleQuotedString(test.localizedName()));
            builder.Append(",");
            builder.Append(ObserverUtilities.SingleQuotedString(testRun.result().toString()));
            builder.Append(",");
            builder.Append(ObserverUtilities.SingleQuotedString(testRun.result().localizedName()));
            builder.Append(", [");
            // A comma is written before each tip except the first, so the array has no trailing
            // comma.
            for (uint i = 0; i < test.tipCount(); i++)
            {
                if (i > 0)
                {
                    builder.Append(",");
                }
                builder.Append(ObserverUtilities.SingleQuotedString(test.tip(i).text()));
            }
            builder.Append("] );");

            queue_.AddJavaScript(builder.ToString());
        }

        override public void handleTestInitializing(TestRunInfo testRun)
        {
        }

        override public void handleTestNotStarted(TestRunInfo testRun)
        {
        }

        override public void handleTestPercentComplete(TestRunInfo testRun)
        {
            Test test = testRun.test();
            System.Text.StringBuilder builder = new System.Text.StringBuilder();

            builder.Append(ObserverUtilities.Namespace);
            builder.Append("TestPercentComplete(");
            builder.Append(ObserverUtilities.SingleQuotedString(test.keyInModule()));
            builder.Append(",");
            builder.Append(ObserverUtilities.SingleQuotedString(test.localizedName()));
            builder.Append(",");
            // Written without quotes so the JavaScript function receives a number, not a string.
            builder.Append(testRun.percentComplete().ToString());
            builder.Append(");");

            queue_.AddJavaScript(builder.ToString());
        }

        override public void handleTestProgressMessage(TestRunInfo testRun)
        {
        }

        /// <summary>
        /// Sends N.StartTest('key','localized name'); with the test's key first, as the other two
        /// events do.
        /// </summary>
        override public void handleTestStart(TestRunInfo testRun)
        {
            Test test = testRun.test();
            System.Text.StringBuilder builder = new System.Text.StringBuilder();

            builder.Append(ObserverUtilities.Namespace);
            builder.Append("StartTest(");
            builder.Append(ObserverUtilities.SingleQuotedString(test.keyInModule()));
            builder.Append(",");
            builder.Append(ObserverUtilities.SingleQuotedString(test.localizedName()));
            builder.Append(");");

            queue_.AddJavaScript(builder.ToString());
        }

    }
}
