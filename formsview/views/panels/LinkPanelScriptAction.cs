namespace formsview.views.panels
{
    /// <summary>
    /// This type is distinct from the same-named enum in the veldarex namespace.
    /// </summary>
    internal enum LinkPanelScriptAction
    {
        ShowScriptConfirmationPage,
        ShowScriptRunningPage
    }
}
