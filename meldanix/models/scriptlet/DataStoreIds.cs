/*
 * Builds an ignored-check id; for example, scriptlet "A" and check "B" give
 * "Scriptlet_A_CheckIgnored_B".
 */
using System.Text;

namespace meldanix.models.scriptlet
{
    class DataStoreIds
    {
        public static string IsCheckIgnoredId(string scriptletName, string checkName)
        {
            StringBuilder s = new StringBuilder();
            s.Append("Scriptlet_");
            s.Append(scriptletName);
            s.Append("_CheckIgnored_");
            s.Append(checkName);
            return s.ToString();
        }
    }
}
