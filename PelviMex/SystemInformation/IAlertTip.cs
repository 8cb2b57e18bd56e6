/*
 * Read-only contract for an alert tip's action name, action text and kind.
 */
using System;

namespace PelviMex.SystemInformation
{
    public interface IAlertTip
    {
        String ActionName { get; }
        
        String ActionText { get; }
        AlertTipType Type { get; }
    }
}
