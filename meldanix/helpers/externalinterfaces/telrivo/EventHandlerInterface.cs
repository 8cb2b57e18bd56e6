/*
 * Registers a status-update delegate per payload ID and unregisters it again by that ID.
 */
using telrivoclient;


namespace meldanix.helpers.externalinterfaces.telrivo
{
    public interface EventHandlerInterface
    {
        void RegisterPayloadDownloadStatusUpdate(string payloadID, PayloadStatusUpdateDelegate onUpdate);
        void UnregisterPayloadDownloadStatusUpdate(string payloadId);
    }
}
