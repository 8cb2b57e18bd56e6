/*
 * Kinds of alert tip; Uninitialized comes first, so it is the enum's default value of zero.
 */
namespace PelviMex.SystemInformation
{
    public enum AlertTipType { Uninitialized, Text, Url, Script, AppLauncher,
                               MelvatoHelp, HelpAndSupport, Html, Inventory,
                               InventoryXml, AppLauncherAndRefreshSysInfo,
                               DevPropPageLauncher, Rma, Undefined };
}
