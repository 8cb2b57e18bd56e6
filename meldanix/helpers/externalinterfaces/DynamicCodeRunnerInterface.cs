using System;
using System.Threading;

namespace meldanix.helpers.externalinterfaces
{
	/// <summary>
	/// The DynamicCodeRunnerInterface interface is a way to have a DynamicCodeInterface instance
	/// execute.  The class that implements DynamicCodeRunnerInterface must be created before
	/// a DynamicCodeInterface can be shipped off for execution.
	/// 
	/// Since the act of executing external code can take a lot of time, the DynamicCodeRunnerInterface
	/// uses a "split" where it dispatches code to be run in a ThreadPool - which will use another
	/// thread to run your code.  This removes the need for you to make sure that the code is run in
	/// a separate thread (so that the UI wont hang) but does mean that your delegate will be running
	/// in a different thread.  In order to update UI elements when running in the DynamicCodeRunnerInterface
	/// you will need to marshal the delegate call onto your proper thread - check out the Control.Invoke
	/// method and Control.InvokeRequired call - the latter tells you whether you need to call .Invoke or whether
	/// you are already in the proper context.
	/// 
	/// Since the the execution of the scripts can take an undetermined amount of time, it is also necessary
	/// to make the DynamcRunnerInterface a IDisposable so that its operations can be closed when you are done
	/// with it.  See System.IDisposable for implementation details.
	/// </summary>
	public interface DynamicCodeRunnerInterface : IDisposable
	{
		/// <summary>
		/// The Add method schedules a DynamicCodeInterface (which contains the delegate)
		/// to run.
		/// </summary>
		void Add(DynamicCodeInterface dci);

		/// <summary>
		/// Before disposing of the object each parallel or dependent chain needs to
		/// signal that it is finished and no more DynamicCodeInterface instances
		/// will be submitted.
		/// 
		/// BeginShutdown ends all processing, but allows any existing fibers of
		/// dependent operations to keep operating
		/// </summary>
		void BeginShutdown();

		/// <summary>
		/// After BeginShutdown is called, FinishShutdown() can be called to
		/// wait until pending operations are finishied.  This is needed to
		/// make sure that all operations dependencies execute properly before
		/// the object is cleaned up.
		/// </summary>
		void FinishShutdown();

		/// <summary>
		/// Pause all items, whether parallel or dependent, that are not running.
		/// Can be used to temporarily pause the execution of pending tasks.  Some code in
		/// physical needs this.
		/// </summary>
		void PauseQueue();

		/// <summary>
		/// Reactivate the object deactivated when PauseQueue was called and start 
		/// executing its tasks
		/// </summary>
		void UnpauseQueue();
	}
}
