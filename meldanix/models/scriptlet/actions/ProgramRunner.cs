/*
 * Maps program names coming from scriptlets to handlers that build and run system actions, such as
 * opening control panels, launching tools, updating or rebooting. RunProgram normalizes the
 * requested name, finds its delegate in a table built once at type initialization, and passes it
 * the raw argument string and the calling ScriptletController. Each handler parses that string its
 * own way. Most handlers ask the action factory for an action and hand it to Execute, while a few
 * call the controller or the scriptlet loader directly. The reboot path records the reboot with
 * the controller and registers a run-once restart before the reboot action runs.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using PelviMex.DataStore;
using PelviMex.Reboot;
using System.IO;
using asapi;
using meldanix.models.scriptlet;
using meldanix.models.scriptlet.external;
using Browser = System.Windows.Forms.WebBrowser;
using meldanix.models.scriptlet.controller;
using meldanix.models.scriptlet.loader;
using System.Windows.Forms;
using meldanix.models.scriptlet.actions;
using meldanix.helpers;
using meldanix.helpers.externalinterfaces;
using meldanix.models.scriptlet.customproperties;
using meldanix.models.scriptlet.scripts;
using Microsoft.Win32;

namespace meldanix.models.scriptlet.actions
{
    class ProgramRunner
    {
        /// <summary>
        /// Spaces, "%20" and "/" are stripped before the case-sensitive lookup, so "Web Browser"
        /// and "Windows%20Update" reach WebBrowser and WindowsUpdate. Returns an empty string once
        /// a handler has run, even if that handler logged and swallowed an error, and "Unknown
        /// Program" when nothing matches. A null name throws before the lookup.
        /// </summary>
        public static string RunProgram(string name, string args, ScriptletController controller)
        {
            LOG.Debug("ProgramRunner.RunProgram( " + name + ", " + args + " )");
            ProgramDelegate del;
            if (runnablePrograms_.TryGetValue(name.Replace(" ", "").Replace("%20", "").Replace("/", ""), out del))
            {
                del(args, controller);
                return "";
            }
            else
            {
                LOG.Error("Could not execute runProgram( " + name + ", " + args + " )");
                return "Unknown Program";
            }
        }

        /// <summary>
        /// Set during type initialization before runnablePrograms_, since static initializers run
        /// in textual order; Execute uses it to run every action the handlers create.
        /// </summary>
        private readonly static ActionFactoryInterface factory_ = ActionFactoryManager.Get;
        private readonly static MeldanixLog LOG = MeldanixLog.GetLogger(typeof(ProgramRunner));


        /// <summary>
        /// Signature of every table entry: args is the raw text that came with the program name,
        /// and controller is the scriptlet that asked for the program.
        /// </summary>
        public delegate void ProgramDelegate(string args, ScriptletController controller);

        /// <summary>
        /// Writes a RunOnce value under the current user so Windows starts the application once at
        /// the next logon. The path is the process name plus .exe, resolved against the current
        /// working directory. If the RunOnce key cannot be opened, nothing is written.
        /// </summary>
        private static void RerunApplicationOnReboot()
        {
            RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\RunOnce", true);
            if (key != null)
            {
                string appName = Process.GetCurrentProcess().ProcessName + ".exe";
                string appPath = System.IO.Path.GetFullPath(appName);
                key.SetValue("com.pelvimex.Restart PelviMex", appPath);
                key.Close();
            }
        }

        private static Dictionary<string, ProgramDelegate> GetRunnablePrograms()
        {
            // Captured by every handler below; it comes from the same ActionFactoryManager.Get
            // that initializes factory_.
            ActionFactoryInterface factory = ActionFactoryManager.Get;

            return new Dictionary<string, ProgramDelegate>() {
            { 
            "WebBrowser", delegate(string url, ScriptletController controller)
                            {
                                Execute(factory.CreateLaunchWebPage(url));
                            }
            },
            {
                "WebPageAfterMessageBoxQuery", delegate(String url, ScriptletController controller)
                {
                    String title;
                    String body;
                    String urlToGoTo;
                    // The argument has the form title/body/url; ParseWebPageAfterMessageBoxQuery
                    // shows how the URL keeps its own slashes.
                    ParseWebPageAfterMessageBoxQuery(url, out title, out body, out urlToGoTo);
                    Execute(factory.CreateLaunchWebPageAfterMessageBoxQuery(title, body, urlToGoTo));
                }
            },
            {
                "ScreenSaver", delegate(String args, ScriptletController controller)
                { 
                    Execute(factory.CreateRunScreenSaver()); 
                }
            },
            {
                "WindowsUpdateSettings", delegate(String args, ScriptletController controller)
                {
                    // Windows XP opens control.exe with the sysdm.cpl applet arguments; other
                    // versions open the panel by its canonical name through /name.
                    if (IsWindowsXP())
                        Execute(factory.CreateRunExternalToolAction(@"%WINDIR%\System32\control.exe","sysdm.cpl,@0,5"));
                    else
                        Execute(factory.CreateRunExternalToolAction(@"%WINDIR%\System32\control.exe", "/name Microsoft.WindowsUpdate"));
                }
            },
            {
                "HDDefrag", delegate(String args, ScriptletController controller)
                {   
                    Execute(factory.CreateDiskDefragmentationGui()); 
                }
            },
            {
                "ThinkVantageSystemUpdate", delegate(String args, ScriptletController controller)
                {   
                    Execute(factory.CreateLaunchThinkVantageSystemUpdate()); 
                }
            },
            {
                "AccessConnections", delegate(String args, ScriptletController controller)
                {   
                    Execute(factory.CreateLaunchAccessConnections()); 
                }
            },
            { "MobileBroadbandConnect", delegate(String args, ScriptletController controller) { Execute(factory.CreateLaunchMobileBroadbandConnect()); } },
            {
                "ThinkVantageRescueAndRecovery", delegate(String args, ScriptletController controller)
                {   
                    // Reads the install path without waiting for device properties that are not
                    // yet available, so the factory receives whatever the controller returns when
                    // the property is not yet known.
                    String installPath = controller.GetFirstDeviceProperty("RescueAndRecovery", "InstallPath", WaitForUnavailableProperties.No);
                    Execute(factory.CreateThinkVantageRescueAndRecovery(installPath));
                }
            },
            {
                "WindowsMediaPlayer", delegate(String args, ScriptletController controller)
                {
                    // Exact, case-sensitive matches pick the DVD or audio variant; any other
                    // argument, including an empty one, opens the plain player.
                    if(args=="DVD")
                        Execute(factory.CreateWindowsMediaPlayerDvd());
                    else if(args=="Audio")
                        Execute(factory.CreateWindowsMediaPlayerAudio());
                    else
                        Execute(factory.CreateWindowsMediaPlayer());
                }
            },
            {
                "WindowsUpdate", delegate(String args, ScriptletController controller)
                {   
                    Execute(factory.CreateWindowsUpdate()); 
                }
            },
            {
                "MicrosoftSystemRestoreWizard", delegate(String args, ScriptletController controller)
                {   
                    Execute(factory.CreateMicrosoftSystemRestoreWizard()); 
                }
            },
            {
                "MicrosoftSystemRestoreControlPanel", delegate(String args, ScriptletController controller)
                {   
                    Execute(factory.CreateMicrosoftSystemRestoreControlPanel()); 
                }
            },
            {
                "MicrosoftSystemRestoreCreateRestorePoint", delegate(String args, ScriptletController controller)
                {   
                    Execute(factory.CreateMicrosoftSystemRestoreCreateRestorePoint()); 
                }
            },
            {
                "ModifyUACSetting", delegate(String onOff, ScriptletController controller)
                {
                    bool uacEnabledNew = true;
                    // Only "off" in any letter case turns UAC off; every other value turns it on,
                    // and a null argument throws here.
                    if (onOff.ToLower() == "off")
                        uacEnabledNew = false;
                    
                    // The completion callback casts its object to bool, so the action must report
                    // a boxed bool, which is passed on to the controller.
                    Execute(factory.CreateModifyUacSetting(uacEnabledNew, delegate(object obj)
                                                                              {
                                                                                  controller.ReportUacModificationComplete((bool)obj);
                                                                              }));
                }
            },
            {
                "DeviceManager", delegate(String engineAlertIndex, ScriptletController controller)
                {   
                    // A non-empty argument is an index into the disabled-device alerts, and an
                    // empty one opens the general Device Manager. A null argument throws on Length
                    // before the try block is reached.
                    if(engineAlertIndex.Length>0)
                    {
                        try
                        {
                            List<IAlert> alerts = AlertsCacheQuery.GetDisabledDeviceAlerts();
                            int index = Int32.Parse(engineAlertIndex);
                            // An index past the end does nothing, while a negative or non-numeric
                            // index throws, lands in the catch and is only logged. Example: "1"
                            // with three alerts picks the second alert.
                            if (index < alerts.Count)
                            {
                                IAlert alert = alerts[index];
                                List<asapi.Tip> tips = alert.Tips;
                                foreach (asapi.Tip t in tips)
                                {
                                    // Only the first device-property-launcher tip is used, and its
                                    // extended text is the device instance path passed to
                                    // DeviceProperties_RunDLL. An alert without such a tip
                                    // launches nothing.
                                    if (t.type().operatorEquals(asapi.TipType.DEV_PROP_PAGE_LAUNCHER_TIP()))
                                    {
                                        String devInstancePath = t.extended_text();
                                        Execute(factory.CreateRunExternalToolAction(@"rundll32.exe", @"devmgr.dll,DeviceProperties_RunDLL /DeviceID " + devInstancePath));
                                        break;
                                    }
                                }
                            }
                        }
                        catch(Exception e)
                        {
                            LOG.Info("Swallowed exception: " + e);
                        }
                    }
                    else
                        Execute(factory.CreateDeviceManager()); 
                }
            },
            {
                "RemoveNetworkShare", delegate(String shareName, ScriptletController controller)
                {   
                    Execute(factory.CreateRemoveNetworkShare(shareName));
                }
            },
            {
                "WindowsFirewallSettings", delegate(String args, ScriptletController controller)
                {   
                    Execute(factory.CreateWindowsFirewall()); 
                }
            },
            {
                "UserAccountControlPanel", delegate(String args, ScriptletController controller)
                {   
                    Execute(factory.CreateUserAccountControlPanel()); 
                }
            },
            {
                "RescanSysinfo", delegate(String args, ScriptletController controller)
                {   
                    Execute(factory.CreateEnumerateHardwareAction(true, true));
                }
            },
            {
                "NetworkAndSharingCenter", delegate(String args, ScriptletController controller)
                {   
                    Execute(factory.CreateNetworkSharingCenter()); 
                }
            },
            {
                "DiskCleanupWizard", delegate(String args, ScriptletController controller)
                {   
                    Execute(factory.CreateDiskCleanup()); 
                }
            },
            { 
                "UpdateEvritraWarranty", delegate(String args, ScriptletController controller)
                {   
                    controller.RunEvritraWarrantyUpdate();
                }
            },
            {
                "RunManualAutomaticUpdate", delegate(String args, ScriptletController controller)
                {
                    Execute(factory.CreateRunManualAutomaticUpdate(true));
                }
            },
            {
                "ApplicationUpdater", delegate(String args, ScriptletController controller)
                {
                    if (string.IsNullOrEmpty(args))
                        Execute(factory.CreateRunAutomaticUpdate());
                    else
                        Execute(factory.CreateRunAppUpdater(args));
                }
            },
            {
                "ReloadScriptlets", delegate(string category, ScriptletController controller)
                {
                    try
                    {
                        // Any exception from parsing the category name or from the reload is
                        // logged at Info and swallowed, so RunProgram still reports success. The
                        // reload callback returns null for every list it receives.
                        Category cat = (Category)Enum.Parse(typeof(Category), category, true);
                        ScriptletLoader.Instance.ReloadCategory(cat,
                            delegate(List<ViewableScriptlet> scriptlets) { return null; });
                    }
                    catch (Exception e)
                    {
                       LOG.Info("Swallowed exception: " + e);
                    }
                }
            },
            {
                "RerunScriptlet", delegate(string category, ScriptletController controller)
                {
                    // The argument is not read; the controller's own scriptlet is flagged for a
                    // rerun check.
                    controller.Scriptlet.RequireCheckRerun();
                }
            },
            {
                "PrintersAndFaxesFolder", delegate(String args, ScriptletController controller)
                {
                    Execute(factory.CreatePrintersAndFaxesFolder());
                }
            },
            {
                "PrinterProperties", delegate(String printerName, ScriptletController controller)
                {   
                    // Double quotes are removed so the name cannot end the quoted /n argument
                    // early, and null becomes empty. Example: My "Lab" Printer becomes /n"My Lab
                    // Printer" /p /t1.
                    String safePrinterName = (printerName ?? "").Replace("\"", "");
                    Execute(factory.CreateRunExternalToolAction(@"%WINDIR%\System32\RUNDLL32", @"PRINTUI.DLL,PrintUIEntry /n""" + safePrinterName + @""" /p /t1")); 
                }
            },
            {
                "HelpAndSupport", delegate(String searchTerms, ScriptletController controller)
                {
                    Execute(factory.CreateShowWindowOSHelp(searchTerms));
                }
            },
            { 
                "FromStartMenu", delegate(String appName, ScriptletController controller)
                {
                    // Example: "Accessories/Notepad" runs the link Notepad from folder
                    // Accessories, while "Notepad" or "Notepad/" runs it with an empty folder.
                    // Segments after the second are ignored.
                    String[] strings = appName.Split('/');
                    if (strings.Length == 1 || strings[1].Length == 0)
                        Execute(factory.CreateRunStartMenuLink("", strings[0]));
                    else
                        Execute(factory.CreateRunStartMenuLink(strings[0], strings[1]));
                }
             },
             {
                 "ProtectNetworkShare", delegate(String shareName, ScriptletController controller)
                 {
                   Execute(factory.CreateShowNetworkSharePropertySheet(shareName));
                 }
             },
             {
                "SetDisplayLanguage", delegate(String lang, ScriptletController controller)
                {
                    LOG.Warn("RunProgram(SetDisplayLanguage) setting language to " + lang);
                    ((ILocalization)external.LocalizationStorage.Instance).Language = lang;
                    // The language is stored before this loop, so every reload that follows runs
                    // with the new language already set.
                    foreach (meldanix.models.scriptlet.Category cat in System.Enum.GetValues(typeof(meldanix.models.scriptlet.Category)))
                    {
                        try
                        {

                            ScriptletLoader loader = ScriptletLoader.Instance;
                            // Only categories the loader reports as complete are reloaded. A
                            // failure in one category is logged, and the loop goes on with the
                            // next.
                            if (loader.IsCategoryComplete(cat))
                                loader.ReloadCategory(cat, delegate(List<ViewableScriptlet> scriptlets) { return null;});
                        }
                        catch (Exception e)
                        {
                           LOG.Info("Swallowed exception: " + e);
                        }
                    }
                    LOG.Debug(@"RunSetDisplayLanguage has set the language to """ + asapi.asapicsharp.locale().language() + "\".");
                }

             },
             {
                 "RequestRMA",
                delegate(String parameterString, ScriptletController controller)
                {
                    String[] args = parameterString.Split('/');
                    // Needs exactly two '/'-separated parts. Anything else is logged as an error
                    // and nothing runs, yet RunProgram still returns an empty string.
                    if (args.Length == 2)
                        Execute(factory.CreateShowRMAAction(args[0], args[1]));
                    else
                        LOG.Error("RequestRMA application did not have 2 arguments: " + parameterString);
                }
             },
             {
                 "ApplicationHelp",
                 delegate(String args, ScriptletController controller)
                 {
                     Execute(factory.CreateShowHelpWindow());
                 }
             },
             {
                 "UpdateScriptletsFromServer",
                 delegate(String args, ScriptletController controller)
                 {
                     Execute(factory.CreateUpdateScriptletsFromServer());
                 }
             },
            {
                  "SaveContentsToFile",
                 delegate(String args, ScriptletController controller)
                 {
                     Execute(factory.CreateSaveContentsToFile(controller));
                 }
             },
            {
                 "RebootComputer",
                 delegate(String args, ScriptletController controller)
                 {
                     RebootComputer(factory, controller);
                 }
             },
            {
                 "RestoreOpticalDriveFilterList",
                 delegate(String args, ScriptletController controller)
                 {
                     Execute(factory.CreateChangeOpticalDriveFilters());
                     // The filter change action runs before the reboot sequence starts.
                     RebootComputer(factory, controller);
                 }
             },
            {
                 "NetworkConnections",
                 delegate(String args, ScriptletController controller)
                 {
                     Execute(factory.CreateNetworkConnections());
                 }
            },
            { 
                "EvritraFingerprintSoftware",
                 delegate(String args, ScriptletController controller)
                 {
                     Execute(factory.CreateShowEvritraFingerprintSoftware(args));
                 }
            },
            { 
                "EvritraPowerManager",
                 delegate(String args, ScriptletController controller)
                 {
                     Execute(factory.CreateShowEvritraPowerManager());
                 }
            },
            {
                "ActiveProtectionControlPanel",
                delegate(string args, ScriptletController controller)
                {
                    Execute(factory.CreateShowActiveProtectionControlPanel());
                }
            },
            {
                "PerformanceControlPanel",
                delegate(string args, ScriptletController controller)
                {
                    // A shell namespace path is passed as the program itself, with no arguments.
                    String path = @"shell:::{26EE0668-A00A-44D7-9371-BEB064C98683}\0\::{78F3955E-3B90-4184-BD14-5397C15F1EFC}";
                    Execute(factory.CreateRunExternalToolAction(path, ""));
                }
            },
            {
                "Explorer",
                delegate(String args, ScriptletController controller)
                {
                    Execute(factory.CreateRunExternalToolAction(@"%WINDIR%\explorer.exe", args));
                }
            },
            {
                "EnableInternetConnectivity",
                delegate(String args, ScriptletController controller)
                {
                    Execute(factory.CreateShowPrivacyDialog(true));
                }
            },
            {
                "RunWindowsScript",
                delegate(string args, ScriptletController controller)
                {
                    // Unknown script names, and script types other than JScript and VBScript, are
                    // ignored without logging.
                    Description description = controller.Scriptlet.GetScript(args);
                    if (description != null)
                    {
                        if (description.Type == ScriptType.JScript ||
                            description.Type == ScriptType.VBScript)
                        {
                            controller.RunScript(description.Name);
                        }
                    }
                }
            }
            };
        }

        /// <summary>
        /// Built once at type initialization. Keys are compared after RunProgram strips spaces,
        /// "%20" and "/", so a key containing any of those could never match. A duplicate key
        /// throws from the collection initializer and leaves the type unusable.
        /// </summary>
        private static Dictionary<string, ProgramDelegate> runnablePrograms_ = GetRunnablePrograms();

        private static void ParseWebPageAfterMessageBoxQuery(String url, out String title, out String body, out String urlToGoTo)
        {
            // Splits on '/' and keeps the first two parts as title and body, so neither can
            // contain a slash, and fewer than two parts throws. Parts from the third on are joined
            // back with '/', so "Note/Read this/page/sub" gives urlToGoTo "page/sub".
            String[] strings = url.Split('/');
            title = strings[0];
            body = strings[1];
            urlToGoTo = "";

            for (int i = 2; i < strings.Length; i++)
            {
                if (i > 2)
                    urlToGoTo = urlToGoTo + "/";
                urlToGoTo = urlToGoTo + strings[i];
            }
        }

        private static bool IsWindowsXP()
        {
            // Reads the NT version of the running Windows, where "5.1" is Windows XP. A key with
            // no values yields false, and a missing CurrentVersion value among other values throws
            // on Equals.
            RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion", false);

            return (key.GetValueNames().Length > 0 && key.GetValue("CurrentVersion").Equals("5.1"));
        }

        private static void RebootComputer(meldanix.helpers.externalinterfaces.ActionFactoryInterface factory, ScriptletController controller)
        {
            // The reboot is recorded with the controller and the run-once entry is written before
            // the reboot action runs, so both are in place if the machine goes down as soon as
            // that action executes.
            controller.RequestReboot();
            RerunApplicationOnReboot();
            Execute(factory.CreateRebootComputer());
        }

        private static void Execute(PelviMex.Actions.IAction action)
        {
            // A null action from the factory is skipped without logging.
            if (action != null)
                factory_.ExecuteAction(action);
        }
    }

}
