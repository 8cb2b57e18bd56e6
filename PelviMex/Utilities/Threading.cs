/*
 * Invokes each handler of a delegate in turn. A handler is marshaled to its target's thread when
 * the target implements ISynchronizeInvoke and reports that an invoke is required; otherwise it
 * runs directly on the calling thread.
 */
using System;
using System.ComponentModel;

namespace PelviMex.Utilities
{
	public class Threading
	{
		/// <summary>
		/// fire the event on the callers thread
		/// </summary>
		public static void FireEventOnCallerThread(MulticastDelegate md, object[] args, bool blockIfAsync)
		{
			if (md == null) return;

			foreach (var del in md.GetInvocationList())
			{
				ISynchronizeInvoke synch = del.Target as ISynchronizeInvoke;
				if (synch != null && synch.InvokeRequired)
				{
					// A marshaled call is queued. With blockIfAsync set, the loop waits for it to
					// finish before the next handler; without it, later handlers may run first.
					var handle = synch.BeginInvoke(del, args);
					if (blockIfAsync)
						handle.AsyncWaitHandle.WaitOne();
				}
				else
				{
					del.DynamicInvoke(args);
				}
			}
		}
	}
}
