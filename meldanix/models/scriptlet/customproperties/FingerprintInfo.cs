/*
 * Answers fingerprint reader questions by running a helper executable from an installed
 * application's directory with a command-line switch and reading its exit code. The install
 * directory comes from the registry, checking the plain key first and then the Wow6432Node key,
 * and the 64-bit or 32-bit helper name is chosen from the customization settings. A missing helper
 * gives "False". An exit code that is not available yet makes the property throw
 * PropertyNotAvailableException, and BackgroundExecutor receives the rerun callback.
 * RequestRefresh queues all three switches again at idle priority.
 */
using System;
using System.Text;
using Microsoft.Win32;

using meldanix.models.scriptlet.json;
using meldanix.helpers.externalinterfaces;
using System.IO;
using System.Diagnostics;
using meldanix.models.scriptlet.external;

namespace meldanix.models.scriptlet.customproperties
{
    class FingerprintInfo
    {
        private static MeldanixLog LOG = MeldanixLog.GetLogger(typeof(FingerprintInfo));
        public static String HasSupportedReader(ExecuteOperationDelegate onReload)
        {
            // bool.ToString gives capitalized "True" or "False"; these values are not lower-cased,
            // unlike the settings properties.
            return GetResult("-conn", onReload).ToString();
        }

        public static String SupportSoftwareInstalled(ExecuteOperationDelegate onReload)
        {
            return GetResult("-inst", onReload).ToString();
        }

        public static String IsEnrolled(ExecuteOperationDelegate onReload)
        {
            return GetResult("-reg", onReload).ToString();
        }

        public static void RequestRefresh(ExecuteOperationDelegate onReload)
        {
            String appPath = GetEvritraAppPath();
            if (File.Exists(appPath))
            {
                BackgroundExecutor.RefreshProperty(appPath, "-conn", ProcessPriorityClass.Idle, onReload);
                BackgroundExecutor.RefreshProperty(appPath, "-inst", ProcessPriorityClass.Idle, onReload);
                BackgroundExecutor.RefreshProperty(appPath, "-reg", ProcessPriorityClass.Idle, onReload);
            }
        }
        /// <summary>
        /// An exit code of 1 means true and any other code means false, so an exit code of 0 gives
        /// false. A null exit code throws, and a helper path that does not exist returns false
        /// without running anything.
        /// </summary>
        static private bool GetResult(String commandLine, ExecuteOperationDelegate onReload)
        {
            String appPath = GetEvritraAppPath();
            if (File.Exists(appPath))
            {
                int? exitValue = BackgroundExecutor.GetExecutionResult(appPath, commandLine, ProcessPriorityClass.Idle, onReload);
                if (exitValue != null)
                {
                    LOG.Debug("Getting result for " + commandLine + " result is " + exitValue);
                    return exitValue.Value == 1;
                }
                else
                {
                    throw new PropertyNotAvailableException();
                }

            }
            return false;
        }
        private static String GetEvritraAppDir()
        {
            // Registry.GetValue returns the supplied default "" when the value name is missing and
            // null when the key is missing; IsNullOrEmpty handles both cases.
            string regPath = (string)Registry.GetValue("HKEY_LOCAL_MACHINE\\Software\\Evritra\\EvritraWelcome", "InstallPath", "");
            if (String.IsNullOrEmpty(regPath))
                regPath = (string)Registry.GetValue("HKEY_LOCAL_MACHINE\\Software\\Wow6432Node\\Evritra\\EvritraWelcome", "InstallPath", "");
            if (String.IsNullOrEmpty(regPath))
                return "";
            return regPath;
        }

        /// <summary>
        /// When no install directory is found, the path becomes a backslash followed by the
        /// executable name, a path rooted on the current drive, and File.Exists decides whether it
        /// is used.
        /// </summary>
        private static String GetEvritraAppPath()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(GetEvritraAppDir());
            sb.Append(@"\");
            if (CustomizationManagerStorage.Get.Is64Bit)
            {
                sb.Append("telrevex_fingerprint_info64.exe");
            }
            else
            {
                sb.Append("telrevex_fingerprint_info.exe");
            }
            return sb.ToString();
        }
    }
}
