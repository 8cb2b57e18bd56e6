using System;
using System.IO;

namespace meldanix.helpers.externalinterfaces
{
    /// <summary>
    /// Sets up log4net from the log4net.config that ships beside the program, then writes what
    /// MeldanixLog queued before. MainController.ConfigureLogging calls Configure; later calls,
    /// such as those from the crash handlers, do nothing.
    /// </summary>
    public static class MeldanixLogConfiguration
    {
        public const string CONFIG_FILE = "log4net.config";

        private static readonly object sync = new object();
        private static bool configured = false;

        public static void Configure()
        {
            lock (sync)
            {
                if (configured) return;
                // A missing or broken file is reported by log4net itself and leaves logging off;
                // the program goes on.
                log4net.Config.XmlConfigurator.Configure(new FileInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, CONFIG_FILE)));
                configured = true;
                MeldanixLog.FlushCachedLogs();
            }
        }
    }
}
