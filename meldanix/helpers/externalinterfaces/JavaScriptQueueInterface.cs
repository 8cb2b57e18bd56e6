/*
 * Extends the JavaScript provider with a method that accepts code strings.
 */
using System;

namespace meldanix.helpers.externalinterfaces
{
    public interface JavaScriptQueueInterface : JavaScriptProvider
    {
        void AddJavaScript(System.String code);
    }
}
