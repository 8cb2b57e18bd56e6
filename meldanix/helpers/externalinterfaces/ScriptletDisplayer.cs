/*
 * Declares display operations for scriptlets: reading and setting style names per scriptlet name,
 * showing a scriptlet, a JavaScript queue, page contents for debugging and screen point
 * conversion.
 */
using System;
using System.Drawing;

namespace meldanix.helpers.externalinterfaces
{
    public interface ScriptletDisplayer
    {
        System.String GetStyleName(System.String scriptletName);
        void SetStyleName(System.String scriptletName, System.String styleName);

        void DisplayScriptlet(object scriptlet);

        [Obsolete("don't use this, since it is not threadsaf")]
        void ScriptletTriggerValueChanged(object scriptlet, bool newValue);

        JavaScriptQueueInterface JavaScriptQueue { get; }

        System.String GetWebPageContentsForDebugging();

        Point PointToScreen(Point point);
    }
}
