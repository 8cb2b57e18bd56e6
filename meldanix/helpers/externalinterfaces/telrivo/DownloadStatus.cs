/*
 * Lists three download states: not initiated, starting, and succeeded.
 */
namespace meldanix.helpers.externalinterfaces.telrivo
{
    public enum DownloadStatus
    {
        NotInitiated, DownloadStarting, DownloadSuccess
    }
}
