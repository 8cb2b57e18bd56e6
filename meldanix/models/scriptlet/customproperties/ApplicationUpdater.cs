/*
 * Locates the updater program next to the executing assembly, builds its command lines, and
 * reports whether an update is available by running it in the background through
 * BackgroundExecutor.
 */
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using meldanix.helpers.externalinterfaces;
using PelviMex.DataStore;
using meldanix.models.scriptlet.external;
using System.Windows.Forms;

namespace meldanix.models.scriptlet.customproperties
{
    public class ApplicationUpdater
    {
        public static string IsApplicationUpdateAvailable(ExecuteOperationDelegate onReload)
        {
            string path = ApplicationUpdaterPath;
            string args = CheckForUpdateArgs;

            // The first call only queues the check and gets null, so it throws; when the run ends,
            // onReload is called and the next call reads the cached exit code. An exit code above
            // 0 gives "True", and 0 or less gives "False". A failed run is cached as unavailable,
            // so later calls keep throwing without starting the updater again.
            int? result = BackgroundExecutor.GetExecutionResult(path, args, ProcessPriorityClass.Idle, onReload);
            if (result != null)
            {
                return ((result > 0).ToString());
            }
            else
            {
                throw new PropertyNotAvailableException();
            }

        }

        public static string ApplicationUpdaterPath
        {
            get
            {
                string exePath = Assembly.GetExecutingAssembly().Location;
                string exeDir = Path.GetDirectoryName(exePath);
                return exeDir + "\\updater\\appupdater.exe";
            }
        }

        public static string UpdateArguments
        { 
            get 
            {
                // Produces r;<build id>;"<title>";"<exe path>", with the title and the path in
                // quotes.
                StringBuilder args = new StringBuilder();
                args.Append("r;");
                args.Append(ApplicationProperties.BuildID(null));
                args.Append(";\"");
                args.Append(((ILocalization)LocalizationStorage.Instance).GetAlternateString("cui", "title"));
                args.Append("\";\"");
                args.Append(Application.ExecutablePath);
                args.Append("\"");
                return args.ToString();
            } 
        }

        private static string CheckForUpdateArgs
        { 
            get 
            {
                string args = "c;";
                args += ApplicationProperties.BuildID(null);
                return args;
            } 
        }      
    }
}
