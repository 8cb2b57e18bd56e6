using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using meldanix.helpers.externalinterfaces;
using meldanix.models.scriptlet.actions;
using meldanix.models.scriptlet.loader;

namespace Meldanix.Tests
{
	/// <summary>
	/// The main controller: the test's thread, whose queued work runs while the test waits.
	/// </summary>
	internal class MainThread : MainControllerInterface, IDisposable
	{
		private readonly Queue<ExecuteOperationDelegate> queue_ = new Queue<ExecuteOperationDelegate>();
		private readonly DynamicCodeRunner runner_;

		/// <summary>
		/// Mono runs a timer only on a thread whose message queue was there when it started, so the
		/// queue comes before the runner page and its timers.
		/// </summary>
		public MainThread()
		{
			Application.DoEvents();
			runner_ = new DynamicCodeRunner();
		}

		public bool Pump( Func<bool> done )
		{
			DateTime end = DateTime.Now.AddSeconds( 20 );
			while ( DateTime.Now < end )
			{
				Application.DoEvents();
				while ( true )
				{
					ExecuteOperationDelegate next;
					lock ( queue_ )
					{
						if ( queue_.Count == 0 )
						{
							break;
						}
						next = queue_.Dequeue();
					}
					next();
				}
				if ( done() )
				{
					return true;
				}
				Thread.Sleep( 5 );
			}
			return false;
		}

		public void Dispose()
		{
			runner_.Dispose();
		}

		public void AssertIsMainUIThread() { }
		public bool IsMainUIThread { get { return true; } }
		public object DynamicCodeRunnerAsObject() { return runner_; }
		public void Invoke( ExecuteOperationDelegate eod ) { eod(); }
		public void QueueAsynchronousProcess( ExecuteOperationDelegate eod ) { lock ( queue_ ) { queue_.Enqueue( eod ); } }
		public object ScriptletLoaderAsObject() { return ScriptletLoader.Instance; }
		public void RegisterAllOffersLoadedEventUnsafe( string source, ExecuteOperationWithArg evt ) { }
		public bool GetCommandLineOptionFromString( string option ) { return false; }
		public bool IsAppRunningInBackground() { return false; }
		public bool UseScriptlets1 { get { return true; } }
		public bool ExitInitiated { get { return false; } }
	}
}
