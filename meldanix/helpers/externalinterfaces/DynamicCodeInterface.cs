using System;
using System.Collections.Generic;

namespace meldanix.helpers.externalinterfaces
{
	/// <summary>
	/// DynamicCodeInterface is for creating Windows Physical
	/// Windows code and running it.  The code can be a single script
	/// or a shell of code that makes a number of executable calls.  A
	/// common lechnique would be to run "start %systemroot%... ect..."
	/// and then follow that by an invocation of the engine comamnd line.
	/// 
	/// This interface is designed specifically around scripts that will be 
	/// a "full script" meaning they select at least one thing, bring down
	/// the executable scriptlets and run them through Physical.  The results
	/// of this script are then returned as XML.
	/// 
	/// To implement:
	///     Import pcdhelper
	///     Get the dynamic code runner and use it to create a DynamicCode
	///     Set the delegate
	///     Queue the script
	///     Wait for the thread to fire off the callback
	///     read the status from state.  If non complete nothing needed
	///     if failed then get the exception info and pass it around whereever needed
	///     if succeeded then use result to do what is needed
	/// </summary>
    public delegate void CallbackDelegate(List<String> resultSet);
	/// <summary>
	/// CallbackDelegate passes a List&lt;String&gt;, the same type as Results.
	/// </summary>
	public interface DynamicCodeInterface
	{
        // Set the operation to perform on
        void SetCallback(CallbackDelegate operation);

        // May only be called once - can be either a single
        // result OR a list of results
        void SetResult(String result);

		/// <summary>
		/// The failure is recorded as text, not as an Exception object.
		/// </summary>
		void HasFailed(String exceptionInfo);
        /// <summary>
        /// Marks the work as pending. State is read after the callback to see whether it completed
        /// or failed.
        /// </summary>
        void NowPending();

        bool IsFinished { get;}
        string JScript { get; }
        string Result { get; }
        List<String> Results { get; }
        State State { get;  }
        /// <summary>
        /// A Guid, so each piece of work can be told apart across threads.
        /// </summary>
        Guid Id { get;  }

	}
}
