namespace meldanix.helpers.externalinterfaces.telrivo
{
    public enum HoverPopupBehavior
    {
        /// <summary>
        /// Chooses whether hover popups are run from outside or by a scriptlet.
        /// </summary>
        ExternallyControlledNonScriptlet,
        ScriptletWithControl
    }
}
