using System.Collections.Generic;
using PelviMex.SystemInformation;

namespace meldanix.models.scriptlet.external
{
    /// <summary>
    /// A device the engine reported as disabled: its place among those alerts, its label and the
    /// tips that offer to fix it.
    /// </summary>
    public interface IDisabledDevice
    {
        int Index { get; }
        string Label { get; }
        List<IAlertTip> Tips { get; }
    }
}
