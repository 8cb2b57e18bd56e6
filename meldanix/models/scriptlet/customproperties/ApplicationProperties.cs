/*
 * Supplies application facts as strings for scriptlet custom properties: the engine build number,
 * the locale's customer and variant names, and whether the app runs in the background.
 */
using meldanix.helpers.externalinterfaces;
using meldanix.models.scriptlet.external;

namespace meldanix.models.scriptlet.customproperties
{
    internal class ApplicationProperties
    {
        public static string BuildID(ExecuteOperationDelegate onReload)
        {
            asapi.Version version = asapi.Version.engineVersion();

            string builder = version.major() + ".";
            builder += version.minor() + ".";
            builder += version.buildid() + ".";
            string revision = version.revision().ToString();
            if (revision.Length == 1)
            {
                builder += "0" + revision;
            }
            else
            {
                builder += revision;
            }
            
            return builder.Trim();
        }

        public static string CustomerName(ExecuteOperationDelegate onReload)
        {
            return asapi.asapicsharp.locale().customer();
        }

        public static string VariantName(ExecuteOperationDelegate onReload)
        {
            return asapi.asapicsharp.locale().variant();
        }

        public static string AppRunningInBackground(ExecuteOperationDelegate onReload)
        {
            // Returns lower-case "true" or "false", unlike bool.ToString, which gives "True" or
            // "False".
            if (MainControllerStorage.Get.IsAppRunningInBackground())
            {
                return "true";
            }
            else
            {
                return "false";
            }
        }
    }
}
