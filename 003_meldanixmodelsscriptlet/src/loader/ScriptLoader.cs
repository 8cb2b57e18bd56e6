using System;
using System.Collections.Generic;
using PelviMex.Helpers;
using asapi;
using agent_common;
using PelviMex.AddOn;
using meldanix.helpers.externalinterfaces;
using meldanix.models.scriptlet.priority;

namespace meldanix.models.scriptlet.loader
{
    //Delegate used to signal that a trigger value property has changed for a specific script.
    public delegate void TriggerValueChangeDelegate(Scriptlet script, bool newTrigger);

    //Delegate used to respond to ScritletLoader's completion and actually display some
    //scriptlets.
    public delegate ScriptletDisplayer OnCompleteDelegate(List<ViewableScriptlet> viewableScriptlets);
}
