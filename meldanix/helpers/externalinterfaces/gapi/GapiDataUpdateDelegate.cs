/*
 * Declares a callback that receives a new list of items.
 */
using System.Collections.Generic;

namespace meldanix.helpers.externalinterfaces.gapi
{
    public delegate void GapiDataUpdateDelegate(List<GapiDataInterface> newData);
}
