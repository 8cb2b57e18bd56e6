/*
 * Declares a void callback that takes one payload argument.
 */
using telrivoclient;

namespace meldanix.helpers.externalinterfaces.telrivo
{
    public delegate void PayloadStatusUpdateDelegate(Payload p);
                            
}
