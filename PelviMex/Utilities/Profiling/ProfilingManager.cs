/*
 * Starts and stops profiler sessions only when a profiler implementation exists and reports itself
 * enabled, and only for the session kind that matches CurrentProfilingSession. The implementation
 * is created once, in the static constructor, and only when the profiler library file is found.
 * Because the path is relative, that check looks in the current working directory.
 */
using System.IO;
using PelviMex.Profiling;
using MeldanixProfiler;

namespace PelviMex.Utilities.Profiling
{
    public static class ProfilingManager
    {
        public enum ProfilingSession
        {
            None = 0,
            Immediate,
            ConfigureLogging,
            ImmediateUntilGUIRendered,
            DiagnosticPageRender 
        }

        /// <summary>
        /// Starts as None, so Start and Stop calls for every other kind are ignored until something
        /// sets this field.
        /// </summary>
        public static ProfilingSession CurrentProfilingSession;

        static ProfilingManager()
        {
            CurrentProfilingSession = ProfilingSession.None;
            if (File.Exists("MeldanixProfiler.dll"))
            {
                SetProfilerImplementation();
            }
        }

        static void SetProfilerImplementation()
        {
            ProfilerImplementation = new CustomOneProfilerImp();
        }

        static IProfiler ProfilerImplementation;

        public static bool IsEnabled { get { return ProfilerImplementation != null && ProfilerImplementation.IsEnabled; } }

        /// <summary>
        /// For example, with CurrentProfilingSession set to Immediate, a call for
        /// DiagnosticPageRender does nothing.
        /// </summary>
        public static void StartProfilingSession(ProfilingSession session)
        {
            if (IsEnabled && session == CurrentProfilingSession)
            {
                ProfilerImplementation.StartProfilingSession();
            }

        }

        public static void StopProfilingSession(ProfilingSession session)
        {
            if (IsEnabled && session == CurrentProfilingSession)
            {
                ProfilerImplementation.StopProfilingSession();
            }
        }
    }
}
