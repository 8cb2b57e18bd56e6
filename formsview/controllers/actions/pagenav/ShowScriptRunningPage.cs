/*
 * Shows a script running page for a script and then starts that script through a RunScriptAction.
 * The constructors gather the script and its UI container; only the container constructors also
 * look up the help-and-support command line option. Execute picks the page type from that option,
 * the main page style and the container's windowed flag. Before that, CanExecute runs checkHacks,
 * which may ask the user to close the smartcenter process and may turn off desktop composition for
 * video tests on listed chipsets. A static script observer turns composition back on when such a
 * script finishes or aborts.
 */
using System;
using System.Collections.Generic;
using System.Text;
using formsview.views.pages.testing.scriptrunning;
using meldanix.views.pages.testing.scriptrunning;
using meldanix.controllers.actions.testing;
using formsview.views.custom.controls.carecenter;
using asapi;
using PelviMex.Actions;
using formsview.views.pages.testing.scriptrunning.windowed;
using meldanix.models.properties.commandline;
using meldanix.helpers.externalinterfaces;
using Microsoft.Win32;
using System.IO;
using meldanix.models.profiler;
using meldanix.helpers;
using meldanix.controllers;
using System.Diagnostics;
using System.Windows.Forms;


namespace formsview.controllers.actions.pagenav
{
	class ShowScriptRunningPage : meldanix.controllers.actions.CareCenterCheckPageAction, meldanix.controllers.actions.ILabeledAction, IActionConstructorParametersAsStrings, IActionChangeType
	{
		private static MeldanixLog LOG = MeldanixLog.GetLogger(typeof(ShowScriptRunningPage));

		meldanix.models.script.UIScriptContainer uiScriptContainer;
		Device device;
		Script script;
		/// <summary>
		/// Placeholder that Partial returns when the two-argument container constructor was not
		/// used.
		/// </summary>
		string uniqueName="__UniqueNameNotSpecified__";

		/// <summary>
		/// Static, so all instances share it; set in checkHacks when composition is turned off and
		/// cleared by reEnableCompositionObserver.
		/// </summary>
		static meldanix.models.engine.ScriptObserverWrapper scriptObserver = null;
		private meldanix.views.windows.dialogs.ProgressDialog progressDialog;
		/// <summary>
		/// Non-null when the helpandsupport option, or failing that the runscriptwithhas option,
		/// was given; only the container constructors set it, and a non-null value makes Execute
		/// choose the HAS page.
		/// </summary>
		private CommandLineOption hasOption;
		/// <summary>
		/// Evaluated once per instance at construction; when true, cancelling a close-application
		/// prompt ends the process with exit code 0 instead of just refusing to execute.
		/// </summary>
		private bool commandLineRunScript = meldanix.controllers.MainController.Instance.CommandLineManager.HasGivenOption("runscript") ||
			meldanix.controllers.MainController.Instance.CommandLineManager.HasGivenOption("backgroundmon") ||
			meldanix.controllers.MainController.Instance.CommandLineManager.HasGivenOption("fh") ||
			meldanix.controllers.MainController.Instance.CommandLineManager.HasGivenOption("burnin");

		public Script Script
		{
			get { return script; }
			// Rebuilds the container from the new script and the current device field, which is
			// null unless a container constructor set it.
			set
			{
				script = value;
				uiScriptContainer = new meldanix.models.script.UIScriptContainer(script, device);
			}
		}

		public ShowScriptRunningPage(meldanix.models.script.UIScriptContainer uiScriptContainer)
		{
			this.uiScriptContainer = uiScriptContainer;
			device = uiScriptContainer.Device;
			script = uiScriptContainer.Script;


			hasOption = meldanix.controllers.MainController.Instance.CommandLineManager.GetGivenOptionFromString("helpandsupport");
			if (hasOption == null)
			{
				hasOption = meldanix.controllers.MainController.Instance.CommandLineManager.GetGivenOptionFromString("runscriptwithhas");
			}

		}

		public ShowScriptRunningPage(meldanix.models.script.UIScriptContainer container, string uniqueName) : this(container)
		{
			this.uniqueName = uniqueName;
		}

		/// <summary>
		/// Loads the script from a file path. A missing file is only logged and loading is still
		/// tried; any exception is logged and swallowed, leaving whatever the script holds so far.
		/// </summary>
		public ShowScriptRunningPage(string scriptName, string description)
		{
			script = new Script();
			uiScriptContainer = new meldanix.models.script.UIScriptContainer(script);

			if (!File.Exists(scriptName))
			{
				LOG.Debug("Script File missing");
			}

			try
			{
				script.loadFromFile(scriptName);

				for (uint i = 0; i < script.testRunSpecCount(); i++)
				{
					LOG.Debug(script.testRunSpecAtIndex(i).test().localizedName());
				}

				// A non-empty description replaces the loaded one; either way the final
				// description is then treated as a localization key and replaced by its localized
				// string.
				if (!String.IsNullOrEmpty(description))
				{
					script.setDescription(description);
				}
				
				script.setDescription(meldanix.models.properties.MeldanixLocalization.GetString(script.description()));
			}
			catch (Exception ex)
			{
				LOG.Debug(ex.StackTrace);
			}
		}

		public ShowScriptRunningPage(Script script)
		{
			this.script = script;
			if (!String.IsNullOrEmpty(script.description()))
			{
				script.setDescription(meldanix.models.properties.MeldanixLocalization.GetString(script.description()));
			}
			uiScriptContainer = new meldanix.models.script.UIScriptContainer(script);
		}

		public override void Execute()
		{
			// True for the four care center styles; a page chosen under any of them is wrapped in
			// a CareCenterPage below.
			bool isCareCenterStyle = (meldanix.models.properties.AppSetting.MAIN_PAGE_STYLE.EnumValue<meldanix.models.properties.PageStyle>() == meldanix.models.properties.PageStyle.NewCCCrossBrand || meldanix.models.properties.AppSetting.MAIN_PAGE_STYLE.EnumValue<meldanix.models.properties.PageStyle>() == meldanix.models.properties.PageStyle.TouchCC || meldanix.models.properties.AppSetting.MAIN_PAGE_STYLE.EnumValue<meldanix.models.properties.PageStyle>() == meldanix.models.properties.PageStyle.LttRedesign || meldanix.models.properties.AppSetting.MAIN_PAGE_STYLE.EnumValue<meldanix.models.properties.PageStyle>() == meldanix.models.properties.PageStyle.LttMoBo);
			
			System.Windows.Forms.UserControl childControl;
			// Order matters: the HAS option wins over page style, care center styles win over the
			// windowed flag, and the Touch style is checked only for scripts that are not
			// windowed.
			if (hasOption != null)
			{
				childControl = new formsview.views.pages.testing.scriptrunning.HASScriptRunningPage(uiScriptContainer);
			}
			else if (isCareCenterStyle)
			{
				childControl = new formsview.views.pages.testing.scriptrunning.carecenter.CareCenterScriptRunningPage(uiScriptContainer);
			}
			else if (uiScriptContainer.Windowed)
			{
				childControl = new WindowedScriptRunningPage(uiScriptContainer);
			}
			else if (meldanix.models.properties.AppSetting.MAIN_PAGE_STYLE.EnumValue<meldanix.models.properties.PageStyle>() == meldanix.models.properties.PageStyle.Touch)
			{
                
				// The Touch page gets a container around a new Script built from the current one,
				// and the field is replaced, so the RunScriptAction created below runs that same
				// new script.
				uiScriptContainer = new meldanix.models.script.UIScriptContainer(new Script(uiScriptContainer.Script), uiScriptContainer.Device, uiScriptContainer.CategoryNode, uiScriptContainer.Windowed);
				childControl = new formsview.views.pages.testing.scriptrunning.lttlite.LttLiteScriptRunningPage(uiScriptContainer);
			}
			else
			{
				childControl = new formsview.views.pages.testing.scriptrunning.ScriptRunningPage(uiScriptContainer);
			}

			RunScriptAction rsa = new RunScriptAction(uiScriptContainer);
			meldanix.controllers.MainController.Instance.SetPage(isCareCenterStyle ? new CareCenterPage(childControl) : childControl);
			
			// Every page type chosen above must implement IRunScriptActionObserver or this cast
			// throws; the handler is attached before the action is executed so that the page hears
			// when the script finishes.
			rsa.OnScriptFinishedRunning += ((IRunScriptActionObserver)childControl).OnScriptFinishedRunning;

			meldanix.controllers.MainController.Instance.ActionManager.Execute(rsa);
			
		}

		public override bool RecordInHistory
		{
			get
			{
				return false;
			}
		}

		public override string HeaderString
		{
			get
			{
				// The prefix is the localized testing text plus "... "; the suffix is the device
				// name when a device is known, else the device of the first test when the script
				// targets a single device, else the script description.
				string ret = meldanix.models.properties.MeldanixLocalization.GetString("TestRunningPage.testing") + "... ";
                
				if (device != null)
				{
					return ret + device.name();
				}

				if (meldanix.models.script.ScriptUtility.HasSingleDevice(script) && script.testRunSpecCount() > 0)
				{
					return ret + script.testRunSpecAtIndex(0).device().name();
				}

				return ret + script.description();
			}
		}

		public override bool CanExecute()
		{
			if (!base.CanExecute()) return false;

			// checkHacks has side effects: it may show dialogs, start an external tool, turn off
			// composition or exit the process.
			if (!checkHacks()) return false;

			return true;
		}

		private bool checkHacks()
		{
			// This setting skips every check below, so no prompt is shown and composition is left
			// as it is.
			if (meldanix.models.properties.AppSetting.DISABLE_AERO_CHECKS.BoolValue)
			{
				return true;
			}


			LOG.Debug("Checking script application compatibility");
			// Either SMART self test requires the user to agree to close smartcenter before the
			// script may run.
			if (meldanix.models.script.ScriptUtility.HasTestByGuid(script, "pcdrsmart_SMARTShortSelfTest") ||
                    meldanix.models.script.ScriptUtility.HasTestByGuid(script, "pcdrsmart_SMARTExtendedSelfTest"))
			{
				if (!PromptCloseApplication())
				{
					LOG.Debug("Don't run script for cancellled SMART test");
					if (commandLineRunScript)
					{
						System.Environment.Exit(0);
					}
					return false;
				}
			}


			//close smartcenter.exe before running the video card/stress test.
			List<String[]> chipSetLists = new List<string[]>();
			if (meldanix.models.properties.AppSetting.AERO_CHECK_CHIPSETS.StringValue != null)
			{
				// The setting is a ';'-separated list of 'vendor,device' pairs; for example
				// "A,B;C,D" gives the arrays [A,B] and [C,D].
				string[] items = meldanix.models.properties.AppSetting.AERO_CHECK_CHIPSETS.StringValue.Split(";".ToCharArray());
				foreach (string i in items)
				{
					chipSetLists.Add(i.Split(",".ToCharArray()));
				}
			}

            LOG.Debug("Looking for intel chipset");
			bool found = false;
			// Only video cards that report both the PCI vendor and the PCI device id properties
			// are compared; this loop's local device hides the field of the same name.
			for (uint nDevice = 0; nDevice < asapicsharp.deviceCount(); nDevice++)
            {
                Device device = asapicsharp.deviceByIndex(nDevice);

                if (device.deviceType().operatorEquals(DeviceCapability.VideoCard()))
				{
                    DeviceProperty myDP = device.property("PCIVendorIdReg");
                    if (myDP != null)
					{
                        string vendorString = myDP.value().toString();

                        myDP = device.property("PCIDeviceIdReg");
                        if (myDP != null)
						{
                            string deviceString = myDP.value().toString();
                            if (findVendorDeviceInList(chipSetLists, vendorString, deviceString))
							{
                                LOG.Info(string.Format("Chipset found: ({0}, {1})",vendorString, deviceString));
								found = true;
							}
						}
					}
				}
			}

            LOG.Debug("Looking for video stress test");
			// Composition is turned off only when a listed chipset is present, the script
			// description equals the localized full video test or system stress test title, the OS
			// major version is 6 and composition is currently on.
			if (found)
			{
				if (script.description() == meldanix.models.properties.MeldanixLocalization.GetString("AbstractTestConfirmationPage.fullVideoTest") ||
					script.description() == meldanix.models.properties.MeldanixLocalization.GetString("systemStressTestKey_RUNNING_TITLE"))
				{
					if (Environment.OSVersion.Version.Major == 6 && meldanix.helpers.Win32Interop.DwmIsCompositionEnabled())
					{
						if (!PromptCloseApplication())
						{
							LOG.Debug("Don't run script for cancellled video test");
							if (commandLineRunScript)
							{
								System.Environment.Exit(0);
							}
							return false;
						}
                        
						// Composition stays off until the observer sees the script finish or
						// abort.
						meldanix.helpers.Win32Interop.DwmEnableComposition(false);
						scriptObserver = new meldanix.models.engine.ScriptObserverWrapper();
						scriptObserver.OnScriptStateChange += new meldanix.models.scriptlet.external.ScriptObserverEventHandlerDelegate(reEnableCompositionObserver);
                        LOG.Debug("RunningAction Observer registered");
						script.registerScriptObserver(scriptObserver);
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Exact, case-sensitive comparison of the first two fields; entries with fewer than two
		/// fields are skipped, and a single matching entry is enough.
		/// </summary>
		private static bool findVendorDeviceInList(List<String[]> list, string vendor, string deviceId)
		{
			bool ret = false;
			foreach (string[] array in list)
			{
				if (array.Length >= 2 && (array[0] == vendor) && (array[1] == deviceId))
					ret = true;
			}
			return ret;
		}

		private static void reEnableCompositionObserver(object source, ScriptStateChangeEventInterface args)
		{
            LOG.Debug("RunningAction Observer fired");
			// Other state changes are ignored, so composition is restored at the end of the run
			// only.
			if ((args.Type == ScriptEventType.Finished) || (args.Type == ScriptEventType.Aborted))
			{
                LOG.Debug("RunningAction Observer finished");
				meldanix.helpers.Win32Interop.DwmEnableComposition(true);
				scriptObserver = null;
			}
		}

		/// <summary>
		/// Returns true without prompting when no smartcenter process is running. Otherwise it asks
		/// OK or Cancel and returns false on Cancel; on OK it runs smartcenter's cleanup and waits
		/// about five seconds behind a progress dialog before returning true.
		/// </summary>
		private bool PromptCloseApplication()
		{
			// Close smartcenter.exe process.
			if (Process.GetProcessesByName("smartcenter").Length > 0)
			{
				LOG.Debug("Process (\"smartcenter\") found");
				DialogResult dlgResult
					= meldanix.views.custom.utilities.MeldanixMessageBox.Show(
						meldanix.models.properties.MeldanixLocalization.GetString("AbstractTestConfirmationPage.customCustomerApplicationMessage"),
						meldanix.models.properties.MeldanixLocalization.GetString("title"),
						MessageBoxButtons.OKCancel);


				//delete broadcast file to prevent tests skipping
				string broadcastFile;
				// The broadcast file is deleted whatever the user answers; any failure here is
				// logged and ignored.
				try
				{
						broadcastFile = meldanix.models.properties.AppSetting.BACKGROUNDMON_CUSTOM_MESSAGE_LOCATION.StringValue;
						broadcastFile = System.Environment.ExpandEnvironmentVariables(broadcastFile);
						File.Delete(broadcastFile);
				}
				catch (Exception e)
				{
						LOG.Debug("Error in teardown, ignoring: " + e.Message);
				}


				if (dlgResult == DialogResult.Cancel)
				{

					return false;
				}
				// The path comes from the default value of the App Paths registry key; if the key
				// is absent, GetValue returns null and the bare executable name is used.
				string smartcenterBin =  (Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\SmartCenter.exe", "", "smartcenter.exe") ?? "smartcenter.exe").ToString();
				MainController.Instance.ActionManager.Execute(new meldanix.controllers.actions.utility.RunExternalToolAction(smartcenterBin, "cleanup"));

				progressDialog = new meldanix.views.windows.dialogs.ProgressDialog();
				progressDialog.Text = meldanix.models.properties.MeldanixLocalization.GetString("title");
				progressDialog.Caption = meldanix.models.properties.MeldanixLocalization.GetString("ErrorReport.waitForProfiler");
				System.ComponentModel.BackgroundWorker worker = new System.ComponentModel.BackgroundWorker();
				worker.DoWork += new System.ComponentModel.DoWorkEventHandler(bw_DoWork);
				worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);
				worker.RunWorkerAsync();

				// Blocks until the worker's completed handler disposes the dialog after the five
				// second sleep.
				progressDialog.ShowDialog();
				System.Windows.Forms.Application.DoEvents();
			}


			return true;
		}

		void bw_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{

			progressDialog.Dispose();
		}

		void bw_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			//need this here just so operating system child process can run.
			System.Threading.Thread.Sleep(5000);
		}

		public override bool DiagnosticsTestRun
		{
			get
			{
				return true;
			}
		}

		public override bool NeedsLinkPanelHidden
		{
			get
			{
				if (base.NeedsLinkPanelHidden)
					return true;
				// TouchCC style and IS_ZALVOLOR also hide the link panel here.
				if (meldanix.models.properties.AppSetting.MAIN_PAGE_STYLE.EnumValue<meldanix.models.properties.PageStyle>() == meldanix.models.properties.PageStyle.TouchCC)
					return true;
				if (meldanix.models.properties.AppSetting.IS_ZALVOLOR.BoolValue)
					return true;
				return false;
			}
		}
		#region ILabeledAction Members

		public string Label
		{
			get { throw new Exception("The method or operation is not implemented."); }
		}

		public ActionChangeTypes ActionChangeType
		{
			get 
			{ 
				// Any interactive test makes this a manual change; a script with no tests counts
				// as a page change.
				for (uint i = 0; i < script.testRunSpecCount(); i++)
					if (script.testRunSpecAtIndex(i).test().isInteractive())
						return ActionChangeTypes.ManualChange;

				return ActionChangeTypes.Page;
			}
		}

		public string Partial
		{
			get { return uniqueName + ",..."; }
		}

		public string Full
		{
			get { return null; }
		}
		#endregion
	}
}
