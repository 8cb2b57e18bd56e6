/*
 * Shows the results of a finished script run and handles command-line driven follow-up work. The
 * constructor reads the script and device from the container and records which command-line
 * options were given. Execute first saves result files once per instance, then, on its first call,
 * may show a failure dialog for background monitoring runs. It then picks the result page by
 * option and page style, and with the "fh" option shows a maintenance result dialog whose message
 * and buttons depend on the script result and the contact-support setting. Clone keeps the
 * saved-log state so a copy does not save files again.
 */
using meldanix.controllers;
using meldanix.controllers.actions;
using meldanix.controllers.actions.utility;
using meldanix.helpers.externalinterfaces;
using meldanix.helpers.Utilities;
using asapi;
using PelviMex.Actions;
using meldanix.models.properties;
using meldanix.models.properties.commandline;
using meldanix.models.script;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using formsview.views.pages.testing.scriptresult;
using formsview.views.pages.testing.scriptresult.carecenter;
using formsview.views.pages.testing.scriptresult.lttlite;
using formsview.views.custom.controls.carecenter;

namespace formsview.controllers.actions.pagenav
{
    class ShowScriptResultsPage : CareCenterCheckPageAction, ICloneable
    {
        /// <summary>
        /// One logger is shared by all instances of this action.
        /// </summary>
        private static MeldanixLog LOG = MeldanixLog.GetLogger(typeof(ShowScriptResultsPage));

        private UIScriptContainer uiScriptContainer;
        private Script script;
        private Device device;
        /// <summary>
        /// Set once the result files have been handled, so later Execute calls or clones skip
        /// saving.
        /// </summary>
        private Boolean testLogWritten = false;
        /// <summary>
        /// Each option field holds the given option, or null when it was not on the command line;
        /// the code only checks these for null.
        /// </summary>
        private CommandLineOption hasOption;
        private CommandLineOption burninOption;
        private CommandLineOption testrunoutputOption;
        private CommandLineOption runScriptOption;
        private CommandLineOption backgroundmonScriptOption;

        /// <summary>
        /// Guards the background monitoring dialog so it appears at most once per instance.
        /// </summary>
        private Boolean firstRun = true;

        public ShowScriptResultsPage(UIScriptContainer uiScriptContainer)
        {
            this.uiScriptContainer = uiScriptContainer;
            script = uiScriptContainer.Script;
            device = uiScriptContainer.Device;
            // "helpandsupport" is checked first and "runscriptwithhas" only if it is absent, so
            // either option enables the same behaviour.
            hasOption = MainController.Instance.CommandLineManager.GetGivenOptionFromString("helpandsupport");
            if (hasOption == null)
            {
                hasOption = MainController.Instance.CommandLineManager.GetGivenOptionFromString("runscriptwithhas");
            }
            burninOption = MainController.Instance.CommandLineManager.GetGivenOptionFromString("burnin");
            testrunoutputOption = MainController.Instance.CommandLineManager.GetGivenOptionFromString("testrunoutput");
            runScriptOption = MainController.Instance.CommandLineManager.GetGivenOptionFromString("runscript");
            backgroundmonScriptOption = MainController.Instance.CommandLineManager.GetGivenOptionFromString("backgroundmon");
        }

        /// <summary>
        /// Used only by Clone to carry testLogWritten over; firstRun is not passed, so a clone
        /// starts with firstRun true.
        /// </summary>
        private ShowScriptResultsPage(UIScriptContainer uiScriptContainer, Boolean testLogWritten)
            : this(uiScriptContainer)
        {
            this.testLogWritten = testLogWritten;
        }

        public Script Script { get { return script; } }

        public Boolean IsHPwithXP()
        {
            return MainController.Instance.CustomizationManager.IsHP && MainController.Instance.CustomizationManager.IsXP;
        }

        public override String HeaderString
        {
            get
            {
                // The header is the localized results column label plus ": ", followed by the
                // device name, the first test run's device name when the script covers a single
                // device, or the script description.
                String checkResults = MeldanixLocalization.GetString("TestResultsPage.resultsColumn") + @": ";
                if (device != null)
                {
                    return checkResults + device.name();
                }
                else if (ScriptUtility.HasSingleDevice(script))
                {
                    return checkResults + script.testRunSpecAtIndex(0).device().name();
                }
                else
                {
                    return checkResults + script.description();
                }
            }
        }

        public override void Execute()
        {
            if (!testLogWritten)
            {
                // With "burnin", the result file is saved and an ExitAction(false) is executed,
                // and the else-if save is skipped; Execute still continues past this point.
                if (burninOption != null)
                {
                    UtilSaveScriptResult.SaveScriptResultFile(script, device);
                    MainController.Instance.ActionManager.Execute(new ExitAction(false));
                }
                else if (runScriptOption != null || AppSetting.SAVE_LOGS_AFTER_RUN.BoolValue || hasOption != null)
                {
                    UtilSaveScriptResult.SaveScriptResultFile(script, device);
                }
                // Rolling history is saved whenever its file name setting is non-null,
                // independently of the branches above.
                if (AppSetting.SAVE_ROLLINGHISTORY_FILENAME.StringValue != null)
                {
                    UtilSaveScriptResult.SaveScriptRollingHistory(script);
                }
                // Set even if none of the saves ran, so the checks are never repeated on this
                // instance.
                testLogWritten = true;
            }

            if (firstRun)
            {
                firstRun = false;
                // Only runs when "backgroundmon" was given and the user chose NO in the background
                // startup dialog.
                if (backgroundmonScriptOption != null && MainController.Instance.BackgroundScanChoice == meldanix.views.windows.dialogs.BackgroundStartupDialog.BackgroundStartupChoice.NO)
                {
                    // The dialog is shown only for a FAIL result that is not USERABORTED.
                    if (script.result().operatorNotEquals(TestResult.USERABORTED()) && script.result().operatorEquals(TestResult.FAIL()))
                    {
                        // The upper-cased customer name from the locale replaces the "{customer}"
                        // placeholder in the failure message.
                        String customer = asapicsharp.locale().customer().ToUpper();
                        // The button's actions run in list order: launch the UI, then an
                        // ExitAction(false).
                        List<IAction> openUIAfterMessageAction = new List<IAction>();
                        openUIAfterMessageAction.Add(new LaunchUINoMultipleInstanceCheckAction());
                        openUIAfterMessageAction.Add(new ExitAction(false));
                        
                        meldanix.views.pages.testing.scriptresult.ScheduledMaintenanceResultForm.Show(
                            MeldanixLocalization.GetString("HelpAndSupprt.ScheduledMaintenanceFailed.Message").Replace("{customer}", customer) + Environment.NewLine + Environment.NewLine + MeldanixLocalization.GetString("HelpAndSupprt.ScheduledMaintenanceInfo.Message"),
                            MeldanixLocalization.GetString("title") + " - " + MeldanixLocalization.GetString("title.HAS.Maintenance"),
                            MeldanixLocalization.GetString("HelpAndSupprt.ScheduledMaintenance.Run"),
                            openUIAfterMessageAction
                            );

                    }
                }
            }

            // The help option takes priority over page style; otherwise the four care-center
            // styles, HTML and everything else each get their own result page.
            if (hasOption != null)
            {
                MainController.Instance.SetPage(new HASScriptResultPage(uiScriptContainer));
            }
            else if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.WIZARD ||
                AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.DEVICESCAN_ONLY ||
                AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.CARECENTER ||
                AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.WIPE)
            {
                MainController.Instance.SetPage(new CareCenterPage(new CareCenterScriptResultsPage(uiScriptContainer)));
            }
            else if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.HTML)
            {
                MainController.Instance.SetPage(new LttLiteScriptResultPage(uiScriptContainer));
            }
            else
            {
                MainController.Instance.SetPage(new ScriptResultPage(uiScriptContainer));
            }

            // The "fh" dialog is shown after the result page has been set.
            if (MainController.Instance.CommandLineManager.HasGivenOption("fh"))
            {
                String customer = asapicsharp.locale().customer().ToUpper();
                List<IAction> continueWithAction = new List<IAction>();
                List<IAction> contactSupportAction = new List<IAction>();

                continueWithAction.Add(new LaunchUINoMultipleInstanceCheckAction());
                continueWithAction.Add(new ExitAction(false));

                // The contact-support action list stays empty when SHOW_CONTACTSUPPORT is null;
                // otherwise it holds one RunExternalToolAction for "applauncher.exe" with the
                // setting value.
                if (AppSetting.SHOW_CONTACTSUPPORT.StringValue != null)
                {
                    contactSupportAction.Add(new RunExternalToolAction("applauncher.exe", AppSetting.SHOW_CONTACTSUPPORT.StringValue));
                }

                // An aborted run gets a message-only dialog with no buttons or actions.
                if (TestResult.USERABORTED().operatorEquals(script.result()))
                {
                    meldanix.views.pages.testing.scriptresult.ScheduledMaintenanceResultForm.Show(
                        MeldanixLocalization.GetString("HelpAndSupprt.ScheduledMaintenanceAborted.Message"),
                        MeldanixLocalization.GetString("title") + " - " + MeldanixLocalization.GetString("title.HAS.Maintenance")
                        );
                }
                else if (!TestResult.FAIL().operatorEquals(script.result()))
                {
                    // The contact-support button is offered only when the setting is non-null and
                    // IsHPwithXP is false; otherwise only the run button appears.
                    if (AppSetting.SHOW_CONTACTSUPPORT.StringValue == null || IsHPwithXP())
                    {
                        meldanix.views.pages.testing.scriptresult.ScheduledMaintenanceResultForm.Show(
                            MeldanixLocalization.GetString("HelpAndSupprt.ScheduledMaintenancePassed.Message") + Environment.NewLine + Environment.NewLine + MeldanixLocalization.GetString("HelpAndSupprt.ScheduledMaintenanceInfo.Message"),
                            MeldanixLocalization.GetString("title") + " - " + MeldanixLocalization.GetString("title.HAS.Maintenance"),
                            MeldanixLocalization.GetString("HelpAndSupprt.ScheduledMaintenance.Run"),
                            continueWithAction
                            );
                        
                    }
                    else
                    {
                        meldanix.views.pages.testing.scriptresult.ScheduledMaintenanceResultForm.Show(
                            MeldanixLocalization.GetString("HelpAndSupprt.ScheduledMaintenancePassed.Message") + Environment.NewLine + Environment.NewLine + MeldanixLocalization.GetString("HelpAndSupprt.ScheduledMaintenanceInfo.Message"),
                            MeldanixLocalization.GetString("title") + " - " + MeldanixLocalization.GetString("title.HAS.Maintenance"),
                            MeldanixLocalization.GetString("HelpAndSupprt.ScheduledMaintenance.Run"),
                            continueWithAction,
                            MeldanixLocalization.GetString("contactSupport"),
                            contactSupportAction
                            );
                    }
                }
                else
                {
                    // FAIL results use the failure message with the customer placeholder filled
                    // in.
                    if (AppSetting.SHOW_CONTACTSUPPORT.StringValue == null || IsHPwithXP())
                    {
                        meldanix.views.pages.testing.scriptresult.ScheduledMaintenanceResultForm.Show(
                            MeldanixLocalization.GetString("HelpAndSupprt.ScheduledMaintenanceFailed.Message").Replace("{customer}", customer) + Environment.NewLine + Environment.NewLine + MeldanixLocalization.GetString("HelpAndSupprt.ScheduledMaintenanceInfo.Message"),
                            MeldanixLocalization.GetString("title") + " - " + MeldanixLocalization.GetString("title.HAS.Maintenance"),
                            MeldanixLocalization.GetString("HelpAndSupprt.ScheduledMaintenance.Run"),
                            continueWithAction
                            );
                        
                    }
                    else
                    {
                        // On failure with support available, the contact-support button is passed
                        // before the run button, the reverse of the passed case.
                        meldanix.views.pages.testing.scriptresult.ScheduledMaintenanceResultForm.Show(
                            MeldanixLocalization.GetString("HelpAndSupprt.ScheduledMaintenanceFailed.Message").Replace("{customer}", customer) + Environment.NewLine + Environment.NewLine + MeldanixLocalization.GetString("HelpAndSupprt.ScheduledMaintenanceInfo.Message"),
                            MeldanixLocalization.GetString("title") + " - " + MeldanixLocalization.GetString("title.HAS.Maintenance"),
                            MeldanixLocalization.GetString("contactSupport"),
                            contactSupportAction,
                            MeldanixLocalization.GetString("HelpAndSupprt.ScheduledMaintenance.Run"),
                            continueWithAction
                            );
                    }
                }
            }
        }

        public override Boolean CanExecute()
        {
            // Overrides the base class so this action can always be executed.
            return true;
        }

        public Object Clone()
        {
            // A new instance re-reads the command-line options and keeps the same container and
            // log-written flag.
            return new ShowScriptResultsPage(uiScriptContainer, testLogWritten);
        }

        /// <summary>
        /// The link panel is hidden for DEVICESCAN_ONLY or when IS_ZALVOLOR is set, in addition to
        /// any base rule.
        /// </summary>
        public override bool NeedsLinkPanelHidden
        {
            get
            {
                if (base.NeedsLinkPanelHidden)
                {
                    return true;
                }
                if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.DEVICESCAN_ONLY)
                {
                    return true;
                }
                if (AppSetting.IS_ZALVOLOR.BoolValue)
                {
                    return true;
                }
                return false;
            }
        }

    }
}
