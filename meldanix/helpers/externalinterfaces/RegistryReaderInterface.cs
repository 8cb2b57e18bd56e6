/*
 * Reads a string by key and value name, or returns key-value string pairs.
 */
using System.Collections.Generic;

namespace meldanix.helpers.externalinterfaces
{
    public interface RegistryReaderInterface
    {
        string GetString(string key, string value);
        List<KeyValuePair<string, string>> GetKeys();
    }
}
