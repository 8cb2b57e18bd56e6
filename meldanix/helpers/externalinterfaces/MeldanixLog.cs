/*
 * Wraps a lazily fetched log4net logger behind both logging interfaces. Every write method becomes
 * a closure that is handed to executeOrCache. Until FlushCachedLogs sets the static flushComplete
 * flag, those closures go into one static list shared by all instances. After that, they run at
 * once. Flushing replays the list in the order the writes were made, under the same lock that
 * guards queuing. The Is*Enabled properties and Logger are never queued and go straight to
 * log4net.
 */
using System;
using System.Collections.Generic;
using log4net;
using log4net.Core;
using PelviMex;

namespace meldanix.helpers.externalinterfaces
{
	/// <summary>
	/// Serves both log4net.ILog and PelviMex.ILog. Writes are queued until FlushCachedLogs runs, and
	/// after that they go straight to log4net.
	/// </summary>
	public class MeldanixLog : log4net.ILog, PelviMex.ILog
	{
		/// <summary>
		/// Without a type this instance would have no logger name, so outside code builds instances
		/// only through GetLogger or the Type constructor.
		/// </summary>
		private MeldanixLog()
		{
        }

        internal MeldanixLog(Type type)
        {
            this.type = type;
        }

        /// <summary>
        /// Returns a new instance on every call. Nothing is cached here, so two calls with the same
        /// type give two objects.
        /// </summary>
        public static MeldanixLog GetLogger(Type type)
        {
            return new MeldanixLog(type);
        }

        /// <summary>
        /// Passed to log4net as the logger key the first time Log4NetImp is read.
        /// </summary>
        private System.Type type;

        private log4net.ILog _log4NetImp;

        /// <summary>
        /// The log4net logger is fetched on first use, so creating a MeldanixLog does not touch
        /// log4net.
        /// </summary>
        private log4net.ILog Log4NetImp
        {
            get
            {
                if (_log4NetImp == null)
                {
                    _log4NetImp = log4net.LogManager.GetLogger(type);
                }
                return _log4NetImp;
            }
        }

        /// <summary>
        /// Used for the flush-complete message only.
        /// </summary>
        private static MeldanixLog LOG = MeldanixLog.GetLogger(typeof(MeldanixLog));

        /// <summary>
        /// A local parameterless delegate that hides System.Action inside this class. The queued
        /// closures use it.
        /// </summary>
        delegate void Action();
        /// <summary>
        /// Static, so queued writes from every MeldanixLog instance share one list and replay in
        /// their original interleaved order.
        /// </summary>
        static List<Action> actionCache = new List<Action>();
        /// <summary>
        /// Read without the lock on the fast path in executeOrCache. Nothing in this class sets it
        /// back to false.
        /// </summary>
        static bool flushComplete = false;
        static object flushSync = new object();

        /// <summary>
        /// Flushes out the internally-cached logs that occur before we have the cached properties.
        /// </summary>
        public static void FlushCachedLogs()
        {
            // The count is checked before locking to skip the lock when nothing was queued. It is
            // checked again under the lock because another caller may have emptied the list in
            // between.
            if (actionCache.Count != 0)
            {
                lock (flushSync)
                {
                    if (actionCache.Count == 0) return;
                    // Each closure calls Log4NetImp on the instance that queued it, so that
                    // instance's log4net logger is fetched here at the latest.
                    foreach (var action in actionCache) action();
                    actionCache.Clear();
                }
            }
            // Once this is set, executeOrCache writes directly. A later FlushCachedLogs call with
            // an empty list only repeats the Info line.
            flushComplete = true;
            // Goes through executeOrCache like any write, and because the flag is already set it
            // is written at once.
            LOG.Info("Flush of cached logs complete.");
        }
        private void executeOrCache(Action action)
        {
            if (flushComplete) action();
            else
            {
                lock (flushSync)
                {
                    // The flag is read again under flushSync because FlushCachedLogs may have set
                    // it after the unlocked check.
                    if (flushComplete) action();
                    else actionCache.Add(action);
                }
            }
        }

		#region Debug
		/// <summary>
		/// Each write method captures message, exception, format and args in a closure. A queued
		/// write is therefore formatted only at replay, so an argument object or params array
		/// changed before the flush logs its later contents. The Error, Fatal, Info and Warn groups
		/// follow the same pattern.
		/// </summary>
		public void Debug(object message, System.Exception exception)
		{
			executeOrCache(()=>Log4NetImp.Debug(message, exception));
		}

		public void Debug(object message)
		{
			executeOrCache(()=>Log4NetImp.Debug(message));
		}

		public void DebugFormat(IFormatProvider provider, string format, params object[] args)
		{
			executeOrCache(()=>Log4NetImp.DebugFormat(provider, format, args));
		}

		public void DebugFormat(string format, object arg0, object arg1, object arg2)
		{
			executeOrCache(()=>Log4NetImp.DebugFormat(format, arg0, arg1, arg2));
		}

		public void DebugFormat(string format, object arg0, object arg1)
		{
			executeOrCache(()=>Log4NetImp.DebugFormat(format, arg0, arg1));
		}

		public void DebugFormat(string format, object arg0)
		{
			executeOrCache(()=>Log4NetImp.DebugFormat(format, arg0));
		}

		public void DebugFormat(string format, params object[] args)
		{
			executeOrCache(()=>Log4NetImp.DebugFormat(format, args));
		}
		#endregion

		#region Error
		public void Error(object message, System.Exception exception)
		{
			executeOrCache(()=>Log4NetImp.Error(message, exception));
		}

		public void Error(object message)
		{
			executeOrCache(()=>Log4NetImp.Error(message));
		}

		public void ErrorFormat(IFormatProvider provider, string format, params object[] args)
		{
			executeOrCache(()=>Log4NetImp.ErrorFormat(provider, format, args));
		}

		public void ErrorFormat(string format, object arg0, object arg1, object arg2)
		{
			executeOrCache(()=>Log4NetImp.ErrorFormat(format, arg0, arg1, arg2));
		}

		public void ErrorFormat(string format, object arg0, object arg1)
		{
			executeOrCache(()=>Log4NetImp.ErrorFormat(format, arg0, arg1));
		}

		public void ErrorFormat(string format, object arg0)
		{
			executeOrCache(()=>Log4NetImp.ErrorFormat(format, arg0));
		}

		public void ErrorFormat(string format,  params object[] args)
		{
			executeOrCache(()=>Log4NetImp.ErrorFormat(format, args));
		}
		#endregion

		#region Fatal
		public void Fatal(object message, System.Exception exception)
		{
			executeOrCache(()=>Log4NetImp.Fatal(message, exception));
		}

		public void Fatal(object message)
		{
			executeOrCache(()=>Log4NetImp.Fatal(message));
		}

		public void FatalFormat(IFormatProvider provider, string format, params object[] args)
		{
			executeOrCache(()=>Log4NetImp.FatalFormat(provider, format, args));
		}

		public void FatalFormat(string format, object arg0, object arg1, object arg2)
		{
			executeOrCache(()=>Log4NetImp.FatalFormat(format, arg0, arg1, arg2));
		}

		public void FatalFormat(string format, object arg0, object arg1)
		{
			executeOrCache(()=>Log4NetImp.FatalFormat(format, arg0, arg1));
		}

		public void FatalFormat(string format, object arg0)
		{
			executeOrCache(()=>Log4NetImp.FatalFormat(format, arg0));
		}

		public void FatalFormat(string format, params object[] args)
		{
			executeOrCache(()=>Log4NetImp.FatalFormat(format, args));
		}
		#endregion
        
		#region Info
		public void Info(object message, System.Exception exception)
		{
			executeOrCache(()=>Log4NetImp.Info(message, exception));
		}

		public void Info(object message)
		{
			executeOrCache(()=>Log4NetImp.Info(message));
		}

		public void InfoFormat(IFormatProvider provider, string format, params object[] args)
		{
			executeOrCache(()=>Log4NetImp.InfoFormat(provider, format, args));
		}

		public void InfoFormat(string format, object arg0, object arg1, object arg2)
		{
			executeOrCache(()=>Log4NetImp.InfoFormat(format, arg0, arg1, arg2));
		}

		public void InfoFormat(string format, object arg0, object arg1)
		{
			executeOrCache(()=>Log4NetImp.InfoFormat(format, arg0, arg1));
		}

		public void InfoFormat(string format, object arg0)
		{
			executeOrCache(()=>Log4NetImp.InfoFormat(format, arg0));
		}
		public void InfoFormat(string format, params object[] args)
		{
			executeOrCache(()=>Log4NetImp.InfoFormat(format, args));
		}
		#endregion      
        
		#region public properties
		/// <summary>
		/// Not queued: reading this, or any other Is*Enabled property, before the flush makes
		/// log4net create the logger right away.
		/// </summary>
		public bool IsDebugEnabled
		{
			get { return Log4NetImp.IsDebugEnabled;}
		}

        /// <summary>
        /// The string overloads satisfy PelviMex.ILog and forward to the object overloads, so they
        /// are queued too.
        /// </summary>
        public void Debug(string msg)
		{
			// The cast selects the object overload. Without it, a string argument would bind to
			// this same method and call itself without end.
			Debug((object)msg);
		}
		public void Info(string msg)
		{
			Info((object)msg);
		}

        public void Error(string msg)
		{
			Error((object)msg);
		}

		public bool IsErrorEnabled
		{
			get { return Log4NetImp.IsErrorEnabled; }
		}

		public bool IsFatalEnabled
		{
			get { return Log4NetImp.IsFatalEnabled; }
		}

		public bool IsInfoEnabled
		{
			get { return Log4NetImp.IsInfoEnabled; }
		}

		public bool IsWarnEnabled
		{
			get { return Log4NetImp.IsWarnEnabled; }
		}

		public void Warn(object message, System.Exception exception)
		{
			executeOrCache(()=>Log4NetImp.Warn(message, exception));
		}

		public void Warn(object message)
		{
			executeOrCache(()=>Log4NetImp.Warn(message));
		}

		public void WarnFormat(IFormatProvider provider, string format, params object[] args)
		{
			executeOrCache(()=>Log4NetImp.WarnFormat(provider, format, args));
		}

		public void WarnFormat(string format, object arg0, object arg1, object arg2)
		{
			executeOrCache(()=>Log4NetImp.WarnFormat(format, arg0, arg1, arg2));
		}

		public void WarnFormat(string format, object arg0, object arg1)
		{
			executeOrCache(()=>Log4NetImp.WarnFormat(format, arg0, arg1));
		}

		public void WarnFormat(string format, object arg0)
		{
			executeOrCache(()=>Log4NetImp.WarnFormat(format, arg0));
		}

		public void WarnFormat(string format, params object[] args)
		{
			executeOrCache(()=>Log4NetImp.WarnFormat(format, args));
		}

		/// <summary>
		/// Read directly from log4net, like the level checks, so it is never deferred.
		/// </summary>
		public ILogger Logger
		{
			get { return Log4NetImp.Logger;}
		}
		#endregion
	}
}
