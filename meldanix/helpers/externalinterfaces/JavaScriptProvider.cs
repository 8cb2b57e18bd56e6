/*
 * Declares one member that returns JavaScript as a string for execution.
 */
using System;

namespace meldanix.helpers.externalinterfaces
{
    public interface JavaScriptProvider
    {
        System.String GetJavaScriptToExecute();
    }
}
