/*
 * Declares the callback that receives a scriptlet together with the result strings of its trigger
 * code.
 */
using System.Collections.Generic;
using PelviMex.Helpers;
using meldanix.helpers.externalinterfaces;
using meldanix.models.scriptlet.external;
using meldanix.models.scriptlet.observers;

namespace meldanix.models.scriptlet.loader.detail
{
    public delegate void TriggerCallbackDelegate(Scriptlet offer, List<string> result);
}
