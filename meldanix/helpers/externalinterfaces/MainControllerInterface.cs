/*
 * Declares the controller contract: main UI thread checks, running delegates directly or queued,
 * command-line option lookups and application state flags.
 */
using System;

namespace meldanix.helpers.externalinterfaces
{
    public interface MainControllerInterface
    {
        void AssertIsMainUIThread();

        bool IsMainUIThread
        {
            get; 
        }

        /// <summary>
        /// The code runner here and the scriptlet loader below are typed as object, so callers must
        /// cast them to use them.
        /// </summary>
        object DynamicCodeRunnerAsObject();
        void Invoke(ExecuteOperationDelegate eod);

        void QueueAsynchronousProcess(ExecuteOperationDelegate eod);


        object ScriptletLoaderAsObject();

        [Obsolete("not threadsave")]
        void RegisterAllOffersLoadedEventUnsafe(System.String source,
           ExecuteOperationWithArg evt);

        bool GetCommandLineOptionFromString(string option);

        bool IsAppRunningInBackground();

        bool UseScriptlets1 { get; }

        bool ExitInitiated { get; }
    }


    
}
