namespace meldanix.helpers.externalinterfaces.telrivo
{
    public enum HoverPopupBehavior
    {
        /// <summary>
        /// Chooses whether hover popups are run from outside or by a scriptlet.
        /// </summary>
        ExternallyControlledNonScriptlet,
        ScriptletWithControl,

        // The names ScriptletController uses: closed by another control (from outside), or by
        // the popup's own control (the scriptlet).
        eCLOSE_BY_OTHER_CONTROL = ExternallyControlledNonScriptlet,
        eCLOSE_BY_CONTROL = ScriptletWithControl
    }
}
