/*
 * Exposes four read-only strings: two directories, a warranty URL and a user ID.
 */
namespace meldanix.helpers.externalinterfaces
{
    public interface TelrivoConstantsInterface
    {
        string ProfileDirectory { get; }
        string AjaxCacheDirectory { get; }
        string WarrantyURL { get; }
        string UserID { get; }
    }
}
