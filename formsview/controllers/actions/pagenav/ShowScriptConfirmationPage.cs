/*
 * Shows a test confirmation page for a script before it runs. A constructor fills in either a
 * ScriptSpecification or a Script, and Execute prefers the specification, falls back to the
 * script, and in HTML style with neither fetches a page from the page manager. With neither set
 * and any other style, Execute sets no page. Care-center styles wrap the chosen page in a
 * CareCenterPage. The header is built from whichever of device, script or specification is set,
 * checked in that order.
 */
using System.IO;
using meldanix.controllers;
using meldanix.helpers.externalinterfaces;
using meldanix.controllers.actions;
using asapi;
using PelviMex.Actions;
using meldanix.models.properties;
using meldanix.models.script.conditionalscripts;
using meldanix.models.script;
using System;
using System.Windows.Forms;
using formsview.views.pages.testing.scriptconfirmation;
using formsview.views.pages.testing.scriptconfirmation.carecenter;
using formsview.views.pages.testing.scriptconfirmation.lttlite;
using formsview.views.custom.controls.carecenter;
namespace formsview.controllers.actions.pagenav
{
	class ShowScriptConfirmationPage : CareCenterCheckPageAction, IActionConstructorParametersAsStrings
	{
        /// <summary>
        /// One logger is shared by all instances and used only to record script-file loading
        /// problems.
        /// </summary>
        private static MeldanixLog LOG = MeldanixLog.GetLogger(typeof(ShowScriptConfirmationPage));

        private Device device;
        private CategoryNode categoryNode;
        private Script script;
        private ScriptSpecification scriptSpecification;

        public ShowScriptConfirmationPage() { }

        public ShowScriptConfirmationPage(Device device)
		{
            // The specification cache is asked for a specification matching the device; when one
            // exists, Execute shows that instead of a generated script.
            scriptSpecification = ScriptSpecificationCache.Instance.GetSpecificationByDevice(device);
            if (scriptSpecification == null)
            {
                // make a default device test script
                script = new Script();
                // Without a specification, a default script gets one TestRunSpec per test the
                // device reports, walking firstTest and nextTest until a null test ends the loop;
                // a device with no tests yields an empty script.
                for (Test test = device.firstTest(); test != null; test = device.nextTest())
                {
                    TestRunSpec testRun = new TestRunSpec(device, test);
                    script.append(testRun);
                }
                // The default script is described by the device name. The device itself is not
                // stored, so HeaderString later falls through to the script description.
                script.setDescription(device.name());
            }
        }

        public ShowScriptConfirmationPage(Script script, Device device, CategoryNode categoryNode)
		{
            this.device = device;
			this.script = script;
            this.categoryNode = categoryNode;
		}

        /// <summary>
        /// categoryNode is optional here and defaults to null.
        /// </summary>
        public ShowScriptConfirmationPage(ScriptSpecification scriptSpecification, Device device, CategoryNode categoryNode = null)
		{
            this.scriptSpecification = scriptSpecification;
            this.device = device;
            this.categoryNode = categoryNode;
        }

        private string _scriptName;

		public ShowScriptConfirmationPage(string scriptName, Device device, CategoryNode categoryNode)
		{
            _scriptName = scriptName;
			// script is created before any loading, so it is non-null even if the file is missing
			// or fails to load, and Execute will still take the script branch.
			script = new Script();
            this.device = device;
            this.categoryNode = categoryNode;
			// A missing file is only logged; the load below is attempted anyway and any exception
			// it throws is caught.
			if (!File.Exists(scriptName))
			{
				LOG.Debug("Script File missing");
			}

			try
			{
				script.loadFromFile(scriptName);

				for (uint ij = 0; ij < script.testRunSpecCount(); ij++)
				{
					// Each loaded test's localized name is written to the debug log, indexed from
					// 0 up to testRunSpecCount.
					LOG.Debug(script.testRunSpecAtIndex(ij).test().localizedName());
				}

				// The description read from the file is treated as a localization key and replaced
				// by its localized text; this step is skipped if loading threw.
				script.setDescription(MeldanixLocalization.GetString(script.description()));
			}
			catch (Exception ex)
			{
				// Exceptions are logged with their stack trace and not rethrown, so construction
				// never fails because of the file.
				LOG.Debug(ex.StackTrace);
			}
		}

        public override void Execute()
        {
            // These four styles count as care-center styles and get the confirmation page wrapped
            // in a CareCenterPage.
            Boolean isCareCenter = (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.WIZARD ||
                AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.DEVICESCAN_ONLY ||
                AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.CARECENTER ||
                AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.WIPE);

            // When both are present the specification wins, and the script is ignored.
            if (scriptSpecification != null)
            {
                if (isCareCenter)
                {
                    MainController.Instance.SetPage(
                        new CareCenterPage(
                        new CareCenterScriptConfirmationPage(scriptSpecification, device, categoryNode)));
                }
                else
                {
                    MainController.Instance.SetPage(new ScriptConfirmationPage(scriptSpecification, device, categoryNode));
                }
            }
            else if (script != null)
            {
                // Non-diagnostic tests are removed before the page sees the script; the result is
                // stored back in the field, so a repeated Execute filters the already filtered
                // script.
                script = ScriptUtility.RemoveNonDiagnosticTests(script);
                if (isCareCenter)
                {
                    MainController.Instance.SetPage(
                        new CareCenterPage(
                        new CareCenterScriptConfirmationPage(script, device, categoryNode)));
                }
                else
                {
                    MainController.Instance.SetPage(new ScriptConfirmationPage(script, device, categoryNode));
                }
            }
            else if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.HTML)
            {
                // This branch runs only when neither a specification nor a script was set.
                MainController.Instance.SetPage(
                    MainController.Instance.ViewController.PageManager.getPage(
                        LttLiteScriptConfirmationPage.getPageFactory()));
            }
        }

        public override String HeaderString
        {
            get
            {
                // A device name wins over the script description, which in turn wins over the
                // specification key.
                if (device != null)
                {
                    return String.Format(MeldanixLocalization.GetString("AbstractTestConfirmationPage.testWithVariable"), device.name());
                }
                else if (script != null)
                {
                    return MeldanixLocalization.GetString("ScriptFactory.element.script") + ": " + script.description();
                }
                else if (scriptSpecification != null)
                {
                    // The title key is the specification's Key plus "_TEST_CONFIRMATION_TITLE"; a
                    // result starting with "Missing String: " is treated as a missing key and
                    // replaced by the generic title.
                    String title = MeldanixLocalization.GetString(scriptSpecification.Key + "_TEST_CONFIRMATION_TITLE");
                    if (!title.StartsWith("Missing String: "))
                    {
                        return title;
                    }
                    else
                    {
                        return MeldanixLocalization.GetString("generic_TEST_CONFIRMATION_TITLE");
                    }
                }
                // Reached when device, script and specification are all null.
                return MeldanixLocalization.GetString("generic_TEST_CONFIRMATION_TITLE");
            }
        }

        public override bool NeedsFooterHidden
        {
            get
            {
                if (base.NeedsFooterHidden)
                {
                    return true;
                }
                // Beyond the base rule, only DEVICESCAN_ONLY hides the footer.
                if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.DEVICESCAN_ONLY)
                {
                    return true;
                }
                return false;
            }
        }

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
                // The IS_ZALVOLOR setting hides the link panel regardless of page style.
                if (AppSetting.IS_ZALVOLOR.BoolValue)
                {
                    return true;
                }
                return false;
            }
        }

        public string Partial
        {
            get
            {
                // Without a script the header text is returned; otherwise only the script name is
                // given, followed by ",...".
                if (script == null) { return HeaderString; }
                return "scriptName=" + script.name() + ",...";
            }
        }

        public string Full
        {
            get
            {
                // Always null for this action.
                return null;
            }
        }
    }
}
