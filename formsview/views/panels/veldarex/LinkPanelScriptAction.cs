/*
 * Names two actions, showing the script confirmation or running page, implicitly 0 and 1.
 */
namespace formsview.views.panels.veldarex
{
    internal enum LinkPanelScriptAction
    {
        ShowScriptConfirmationPage,
        ShowScriptRunningPage
    }
}
