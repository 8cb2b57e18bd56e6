/*
 * Declares string-returning queries that also supply JavaScript through the inherited provider
 * member.
 */
namespace meldanix.helpers.externalinterfaces
{
    public interface JScriptQueryActions : JavaScriptProvider
    {
        /// <summary>
        /// The index is unsigned, so negative values cannot be passed.
        /// </summary>
        string getDeviceProperties(string name, string capability, uint index,
            string properties, string optionalProperties);
        string registryKey(string name, string key, string valueName);
        string runProgram(string name, string programName, string arguments);
        string getAttribute(string name, string attribute);
    }
}
