/*
 * Declares a void callback that takes any single object argument.
 */
using System;

namespace meldanix.helpers.externalinterfaces.events
{
    public delegate void ObjectDelegate(Object obj);
}
