/*
 * Declares an event-handler delegate with the standard source and EventArgs signature.
 */
using System;

namespace meldanix.helpers.externalinterfaces
{
    public delegate void PreStartEnumerationHandler(object source, System.EventArgs args);
}
