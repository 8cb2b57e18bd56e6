/*
 * Builds the care center home page: a summary table box, three image buttons (health, security,
 * diagnostics) and a scriptlet container that shows news. The constructor wires the page to the
 * scriptlet loader, the all-scriptlets-loaded notice and the alerts cache. Those callbacks drive
 * SetButtonContents, which rebuilds button text from check results, and the color callbacks, which
 * swap button images. Buttons start disabled and are enabled once every scriptlet has loaded.
 * Dispose removes the loader, loading-complete and alerts-changed registrations. A timer whose
 * tick reruns the news box setup is kept as well.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using meldanix.models.properties;
using meldanix.models.datetime;
using meldanix.views.custom.controls;
using meldanix.controllers;
using meldanix.helpers.externalinterfaces;
using meldanix.views.custom.controls.carecenter;
using meldanix.url;
using meldanix.helper.csharp.io;
using formsview.controllers.actions.pagenav;
using meldanix.models.scriptlet;
using meldanix.models.scriptlet.loader;
using meldanix.models.scriptlet.external;
using meldanix.views.helpers;
using meldanix.views.panels;
using meldanix.views.pages.home.carecenter;
using PelviMex.GAPI;
using meldanix.models.alerts;

namespace formsview.views.pages.home.carecenter
{
    internal partial class CareCenterHomePage : ElementPanel
    {
        /// <summary>
        /// Shared by every instance of the page; used to log failures during construction.
        /// </summary>
        private static MeldanixLog LOG = MeldanixLog.GetLogger(typeof(CareCenterHomePage));

        /// <summary>
        /// Created in the constructor. Its tick handler stops it and then reruns InitializeNewsBox.
        /// It is stopped and disposed in Dispose.
        /// </summary>
        Timer retryNewsAndInformationTimer;
        /// <summary>
        /// Milliseconds, so a retry fires 30 seconds after the timer is started.
        /// </summary>
        int retryTimerInterval = 30000;
        /// <summary>
        /// Filled by InitializeButtons in the order health, security, diagnostics.
        /// SetButtonContents relies on this order staying fixed, because it keeps a parallel array
        /// of old messages indexed the same way.
        /// </summary>
        HomeImageButton[] buttons;

        #region Initialization
        /// <summary>
        /// Constructor for Home Page
        /// </summary>
        public CareCenterHomePage()
        {
            // Must run first, since every later step reads controls and sizes that the designer
            // code creates, such as the news browser bounds used by FixButtonPositions.
            InitializeComponent();

            // ResizeRedraw repaints the whole page on every resize. The two double-buffering flags
            // draw into an off-screen buffer, which avoids flicker.
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.BackColor = Color.Black;

            // for retrying to display news and information after web page failure
            this.retryNewsAndInformationTimer = new Timer();
            // The interval is set before the handler is attached. The timer stays stopped until
            // Start is called.
            this.retryNewsAndInformationTimer.Interval = this.retryTimerInterval;
            this.retryNewsAndInformationTimer.Tick += new EventHandler(this.retryNewsAndInformationTimer_Tick);

            // Any exception thrown in these setup steps is logged and construction carries on. The
            // page can then show partly set up controls instead of failing to be created.
            try
            {
                // Initialize the summary box
                InitializeSummaryBox();

                // Set buttons
                InitializeButtons();

                // Initialize the news box
                InitializeNewsBox();

                // register for scriptlet events after all scriptlets are loaded
                MainController.Instance.ScriptletLoader.LoadCategory(Category.HealthActionItem, TriggerSetButtonContents);
                // Both action-item categories share one callback. It ignores the scriptlet list
                // and simply recomputes all button texts.
                MainController.Instance.ScriptletLoader.LoadCategory(Category.SecurityActionItem, TriggerSetButtonContents);

                // The key "CareCenterHomePage" must match the one passed to
                // UnregisterAllScriptletLoadingComplete in Dispose.
                MainController.Instance.RegisterAllScriptletLoadingComplete("CareCenterHomePage", delegate()
                    {
                        // This undoes the Enabled = false set in InitializeButtons. Users cannot
                        // open the three pages until all scriptlets have loaded.
                        systemHealthButton.Enabled = true;
                        systemSecurityButton.Enabled = true;
                        diagAndToolsButton.Enabled = true;
                    }
                );

                // Any change in the alerts cache triggers a full recount of issues. Dispose
                // removes this handler so the cache does not keep a disposed page alive.
                AlertsCache.Instance.OnAlertsChanged += SetButtonContents;

                // setup a callback for displaying red/green x's
                AlertsCache.Instance.mgrScriptCategoryResults.RegisterScriptletChangeForCategory(Category.HealthActionItem, UpdateHealthButtonImage);
                // Each category reports a color to its own handler, which picks the matching image
                // for that button.
                AlertsCache.Instance.mgrScriptCategoryResults.RegisterScriptletChangeForCategory(Category.SecurityActionItem, UpdateSecurityButtonImage);

                // starts the data
                AlertsCache.Instance.mgrScriptCategoryResults.KickStart();
            }
            catch (Exception e)
            {
                // The page stays usable, but later steps in the try block may not have run.
                LOG.Error("Exception initializing the CareCenterHomePage", e);
            }
            // Placed outside the try block so that it runs even when setup throws.
            base.StandardElementInfoProviderInitialization();
        }

        /// <summary>
        ///  Override the dispose method to un-register for scriptlet events
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components is created in InitializeComponent, so this branch runs for a normal
            // dispose. The timer is stopped before being disposed so that no tick arrives
            // afterwards.
            if (disposing && (components != null))
            {
                components.Dispose();
                this.retryNewsAndInformationTimer.Stop();
                this.retryNewsAndInformationTimer.Dispose();
            }

            // Mirrors the constructor's registrations one for one. The same delegate and key must
            // be used here, or the callbacks would keep calling into a disposed page.
            if (disposing)
            {
                // unregister for scriptlet events
                ScriptletLoader loader = MainController.Instance.ScriptletLoader;
                loader.UnregisterLoadCallback(Category.HealthActionItem, TriggerSetButtonContents);
                loader.UnregisterLoadCallback(Category.SecurityActionItem, TriggerSetButtonContents);
                MainController.Instance.UnregisterAllScriptletLoadingComplete("CareCenterHomePage");
                AlertsCache.Instance.OnAlertsChanged -= SetButtonContents;
            }
            // Lets the base control and its child controls release their resources.
            base.Dispose(disposing);
        }
        /// <summary>
        /// Retry to display news and information
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void retryNewsAndInformationTimer_Tick(object sender, EventArgs e)
        {
            // Stopping first means each Start produces at most one retry, even if the rerun setup
            // takes longer than the interval.
            this.retryNewsAndInformationTimer.Stop();
            this.InitializeNewsBox();
        }

        #endregion

        #region Child controls initializers

        /// <summary>
        /// Sets the label, gray starting image, navigation action and link text of each button,
        /// then lays the buttons out again.
        /// </summary>
        private void InitializeButtons()
        {
            // Order matters: SetButtonContents compares old and new messages by index in this
            // array.
            buttons = new HomeImageButton[] { systemHealthButton, systemSecurityButton, diagAndToolsButton };

            systemHealthButton.ButtonLabel = MeldanixLocalization.GetString("Homebutton.systemhealth.title");
            systemHealthButton.ButtonImage = ImageManager.GetImage("carecenter\\home_system_health_gray");
            // The image key is stored in the Tag next to every image assignment in this class,
            // including the color handlers.
            systemHealthButton.ButtonImage.Tag = "carecenter\\home_system_health_gray";
            systemHealthButton.Action = new ShowSystemHealthPage();
            // Stays disabled until the all-scriptlets-loaded callback in the constructor enables
            // it.
            systemHealthButton.Enabled = false;
            systemHealthButton.LinkLabel = MeldanixLocalization.GetString("Homebutton.fixlink.text");

            systemSecurityButton.ButtonLabel = MeldanixLocalization.GetString("Homebutton.systemsecurity.title");
            systemSecurityButton.ButtonImage = ImageManager.GetImage("carecenter\\home_system_security_gray");
            systemSecurityButton.ButtonImage.Tag = "carecenter\\home_system_security_gray";
            systemSecurityButton.Action = new ShowSystemSecurityPage();
            systemSecurityButton.Enabled = false;

            systemSecurityButton.LinkLabel = MeldanixLocalization.GetString("Homebutton.fixlink.text");

            diagAndToolsButton.ButtonImage = ImageManager.GetImage("carecenter\\home_diagsandtools");
            diagAndToolsButton.ButtonImage.Tag = "carecenter\\home_diagsandtools";
            diagAndToolsButton.ButtonLabel = MeldanixLocalization.GetString("Homebutton.diagntools.title");
            diagAndToolsButton.Action = new ShowDiagnosticsAndToolsPage();
            diagAndToolsButton.Enabled = false;
            diagAndToolsButton.LinkLabel = MeldanixLocalization.GetString("Homebutton.fixlink.text");

            // Overrides the designer's fixed locations and sizes, so it has to run after
            // InitializeComponent.
            FixButtonPositions();
        }

        /// <summary>
        /// Spreads the buttons across the width of the news area
        /// </summary>
        private void FixButtonPositions()
        {
            // Worked example with the designer bounds of the news browser (x = 8, width = 853).
            // Each width is (853 - 12) / 3 = 280 after integer division. Health covers 8 to 288,
            // security 294 to 574 and diagnostics 580 to 860.
            int buttonDistance = 6;
            int buttonHeight = 229;

            Point p = newsContainer.WebBrowser.Location;
            int left = p.X;
            int right = p.X + newsContainer.WebBrowser.Size.Width;

            int wholeWidth = right - left;
            // Two gaps of buttonDistance sit between three buttons. Any remainder of the division
            // is left as spare space at the right edge.
            int eachButtonWidth = (wholeWidth - (buttonDistance * 2)) / 3;

            systemHealthButton.Left = left;
            systemHealthButton.Width = eachButtonWidth;
            systemHealthButton.Height = buttonHeight;

            // Right is Left + Width, so each button begins one gap after the previous one ends.
            systemSecurityButton.Left = systemHealthButton.Right + buttonDistance;
            systemSecurityButton.Width = eachButtonWidth;
            systemSecurityButton.Height = buttonHeight;

            diagAndToolsButton.Left = systemSecurityButton.Right + buttonDistance;
            diagAndToolsButton.Width = eachButtonWidth;
            diagAndToolsButton.Height = buttonHeight;
           }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Its signature matches the loader's callback type. Returning null supplies no displayer,
        /// and the scriptlet list is not used.
        /// </summary>
        private ScriptletDisplayer TriggerSetButtonContents(List<ViewableScriptlet> scriptlets)
        {
            this.SetButtonContents();
            return null;
        }
        #region News and Customer Alerts
        /// <summary>
        /// Loads the Information category and shows only scriptlets named "EvritraNewsDisplay".
        /// Every matching entry is passed to the container, and all other entries are skipped. It
        /// also registers for new critical-update manifests. The retry timer's tick calls this
        /// method again.
        /// </summary>
        private void InitializeNewsBox()
        {
            MainController.Instance.ScriptletLoader.LoadCategory(Category.Information,
                delegate(List<ViewableScriptlet> scripts)
                {
                    foreach (ViewableScriptlet vs in scripts)
                    {
                        if (vs.Name == "EvritraNewsDisplay")
                        {
                            newsContainer.DisplayActionItem(vs);
                        }
                    }
                    return null;
                }
            );

            // When a new manifest arrives, NewCriticalMessagesAvailable shows the already loaded
            // Message category in the news container.
            MainController.Instance.TelrivoController.CriticalUpdateEvent.RegisterNewManifestAvailable(NewCriticalMessagesAvailable);
        }

        private void NewOffersAvailable(String fileLocation)
        {
        }

        /// <summary>
        /// The file location is not used. Messages come from the loader's current Message category.
        /// </summary>
        private void NewCriticalMessagesAvailable(String fileLocation)
        {
            List<ViewableScriptlet> scripts = MainController.Instance.ScriptletLoader.GetLoadedCategory(Category.Message);
            DisplayMessages(scripts);
        }

        #endregion

        #region Display Content

        /// <summary>
        /// Displays the messages
        /// </summary>
        /// <param name="scripts"></param>
        private void DisplayMessages(List<ViewableScriptlet> scripts)
        {
            // Each message is handed to the news container in list order.
            foreach (ViewableScriptlet vs in scripts)
            {
                // Display Message in the newscontainer
                newsContainer.DisplayScriptlet(vs);
            }
        }

        /// <summary>
        /// Opens the application settings page through the action manager.
        /// </summary>
        private void sll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // bring up application settings
            MainController.Instance.ActionManager.Execute(new ShowApplicationSettingsPage());
        }
        #endregion

        #region GREEN/YELLOW/RED Button Icon Handling
        /// <summary>
        /// Sets the red, green, yellow results for security
        /// </summary>
        /// <param name="color"></param>
        private void UpdateSecurityButtonImage(ScriptletCategoryResultManager.ScriptletCategoryColor color)
        {
            // RED maps to the error image, YELLOW to warning and GRAY to gray. Any other value
            // falls through to the good image.
            if (color == ScriptletCategoryResultManager.ScriptletCategoryColor.RED)
            {
                systemSecurityButton.ButtonImage = ImageManager.GetImage("carecenter\\home_system_security_error");
                systemSecurityButton.ButtonImage.Tag = "carecenter\\home_system_security_error";
            }
            else if (color == ScriptletCategoryResultManager.ScriptletCategoryColor.YELLOW)
            {
                systemSecurityButton.ButtonImage = ImageManager.GetImage("carecenter\\home_system_security_warning");
                systemSecurityButton.ButtonImage.Tag = "carecenter\\home_system_security_warning";
            }
            else if (color == ScriptletCategoryResultManager.ScriptletCategoryColor.GRAY)
            {
                systemSecurityButton.ButtonImage = ImageManager.GetImage("carecenter\\home_system_security_gray");
                systemSecurityButton.ButtonImage.Tag = "carecenter\\home_system_security_gray";
            }
            else
            {
                systemSecurityButton.ButtonImage = ImageManager.GetImage("carecenter\\home_system_security_good");
                systemSecurityButton.ButtonImage.Tag = "carecenter\\home_system_security_good";
            }
            // Forces a repaint so the new image is shown at once.
            systemSecurityButton.Invalidate();
        }

        /// <summary>
        /// Sets the red/orange/green for health
        /// </summary>
        /// <param name="color"></param>
        private void UpdateHealthButtonImage(ScriptletCategoryResultManager.ScriptletCategoryColor color)
        {
            // Same mapping as the security button: RED gives error, YELLOW warning, GRAY gray, and
            // anything else good.
            if (color == ScriptletCategoryResultManager.ScriptletCategoryColor.RED)
            {
                systemHealthButton.ButtonImage = ImageManager.GetImage("carecenter\\home_system_health_error");
                systemHealthButton.ButtonImage.Tag = "carecenter\\home_system_health_error";
            }
            else if (color == ScriptletCategoryResultManager.ScriptletCategoryColor.YELLOW)
            {
                systemHealthButton.ButtonImage = ImageManager.GetImage("carecenter\\home_system_health_warning");
                systemHealthButton.ButtonImage.Tag = "carecenter\\home_system_health_warning";
            }
            else if (color == ScriptletCategoryResultManager.ScriptletCategoryColor.GRAY)
            {
                systemHealthButton.ButtonImage = ImageManager.GetImage("carecenter\\home_system_health_gray");
                systemHealthButton.ButtonImage.Tag = "carecenter\\home_system_health_gray";
            }
            else
            {
                systemHealthButton.ButtonImage = ImageManager.GetImage("carecenter\\home_system_health_good");
                systemHealthButton.ButtonImage.Tag = "carecenter\\home_system_health_good";
            }
            // Forces a repaint so the new image is shown at once.
            systemHealthButton.Invalidate();
        }

        /// <summary>
        ///  Sets the text contents of the buttons on the home page
        /// </summary>
        private void SetButtonContents()
        {
            // Stays null unless GAPI is enabled. The comparison at the end is guarded by the same
            // check.
            String[] previousStrings = null;
            if(GAPIProvider.IsEnabled)
            {
                // Cache the previous values to determine
                // if a new accessibility description needs to broadcasted.
                previousStrings = new String[buttons.Length];
                // Snapshots the current messages in the same index order as buttons.
                for(int i = 0; i < buttons.Length; i++)
                {
                    previousStrings[i] = buttons[i].ButtonMessage;
                }
            }

            // Fetches the check results with status NOT_THERE under the IGNORE_IGNORED policy.
            // Only these results count as issues below.
            List<CheckResult> badResults = AlertsCache.Instance.GetCheckResults(PelviMex.AddOn.ActionItemStatus.NOT_THERE, AlertsCache.IgnoredChecksPolicy.IGNORE_IGNORED);

            int healthErrors = 0;
            int securityErrors = 0;

            // Issue counts are summed per category, and results from other categories add to
            // neither total. Example: health results with IssueCount 2 and 1 give healthErrors =
            // 3, which selects the plural message.
            foreach (CheckResult result in badResults)
            {
                if (result.ScriptletLocation == Category.HealthActionItem)
                {
                    healthErrors += result.IssueCount;
                }

                if (result.ScriptletLocation == Category.SecurityActionItem)
                {
                    securityErrors += result.IssueCount;
                }
            }

            // set health button based on error count
            if(healthErrors > 0)
            {
                // Uses the plural key above 1 and the singular key at exactly 1. In both cases the
                // count is passed as the NumberOfIssues parameter.
                this.systemHealthButton.ButtonMessage =
                    healthErrors > 1
                    ? MeldanixLocalization.GetString("Homebutton.systemhealth.errors", new Params(new string[] { "NumberOfIssues", healthErrors.ToString() }))
                    : MeldanixLocalization.GetString("Homebutton.systemhealth.error", new Params(new string[] { "NumberOfIssues", healthErrors.ToString() }));

                this.systemHealthButton.ShowFixLink = true;
            }
            else
            {
                this.systemHealthButton.ButtonMessage = MeldanixLocalization.GetString("Homebutton.systemhealth.good");
                this.systemHealthButton.ShowFixLink = false;
            }

            // When a hardware scan exists, its result is appended below the health message that
            // was just chosen.
            asapi.ScriptLog hardwareScan = EventDataStoreStorage.Get.GetMostRecentHardwareScan();
            
            if(hardwareScan != null)
            {
                string hSMessage = this.systemHealthButton.ButtonMessage;
                string hSResult;

                // The known result strings map to localized text. Any other value is shown as its
                // raw string.
                switch(hardwareScan.result().toString())
                {
                    case "PASS":
                        hSResult = MeldanixLocalization.GetString("Homebutton.systemscan.result.pass");
                        break;
                    case "FAIL":
                        hSResult = MeldanixLocalization.GetString("Homebutton.systemscan.result.fail");
                        break;
                    case "USER ABORTED":
                        hSResult = MeldanixLocalization.GetString("Homebutton.systemscan.result.aborted");
                        break;
                    default:
                        hSResult = hardwareScan.result().toString();
                        break;                
                }                
                // Gives the health message, a line break, the scan-date label, a space, the
                // system-formatted scan time, a colon and the result.
                this.systemHealthButton.ButtonMessage = hSMessage + "\r\n" + MeldanixLocalization.GetString("Homebutton.systemscan.scandate") + " " + DateTimeUtility.ToSystemDate(hardwareScan.timeStamp()) + ": " + hSResult;
            }

            // set security button based on error count
            if(securityErrors > 0)
            {
                this.systemSecurityButton.ButtonMessage = securityErrors > 1
                    ? MeldanixLocalization.GetString("Homebutton.systemsecurity.errors", new Params(new string[] { "NumberOfIssues", securityErrors.ToString() }))
                    : MeldanixLocalization.GetString("Homebutton.systemsecurity.error", new Params(new string[] { "NumberOfIssues", securityErrors.ToString() }));
                this.systemSecurityButton.ShowFixLink = true;
            }
            else
            {
                this.systemSecurityButton.ButtonMessage = MeldanixLocalization.GetString("Homebutton.systemsecurity.good");
                this.systemSecurityButton.ShowFixLink = false;
            }
            
            // This text does not depend on check results.
            this.diagAndToolsButton.ButtonMessage = MeldanixLocalization.GetString("Homebutton.diagntools.desc");

            // If any button's message differs from the snapshot, element infos are refreshed once
            // and the loop stops. Comparing strings with != compares their text.
            if(GAPIProvider.IsEnabled)
            {
                for(int i =0 ; i < buttons.Length; i++)
                {
                    if(previousStrings[i] != buttons[i].ButtonMessage)
                    {
                        UpdateElementInfos();
                        break;
                    }
                }
            }
        }

        #endregion
    
        #region Summary Box Setup
        private void InitializeSummaryBox()
        {
            // The fill and the border use the same light gray, so the border blends into the box.
            systemSummaryBox.NonGradientColor = Color.FromArgb(219, 219, 219);
            systemSummaryBox.BorderColor = Color.FromArgb(219, 219, 219);

            // Docked to fill, so the summary table takes the whole inner panel of the curved box.
            Control tableSummary = new SystemSummaryTable();
            tableSummary.Dock = DockStyle.Fill;

            systemSummaryBox.CurvedPanel.Controls.Add(tableSummary);
        }

        #endregion


        /// <summary>
        /// Empty paint handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CareCenterHomePage_Paint(object sender, PaintEventArgs e)
        {
        }

        #region Button Presses
        /// <summary>
        /// Each handler runs one navigation action through the action manager. The health and
        /// security handlers run the same actions that InitializeButtons gives those buttons.
        /// </summary>
        private void systemHealthButton_Click(object sender, EventArgs e)
        {
            MainController.Instance.ActionManager.Execute(new ShowSystemHealthPage());
        }

        private void systemSecurityButton_Click(object sender, EventArgs e)
        {
            MainController.Instance.ActionManager.Execute(new ShowSystemSecurityPage());
        }

        private void helpButton_Click(object sender, EventArgs e)
        {
            MainController.Instance.ActionManager.Execute(new ShowAnswerCenterPage());
        }

        private void advancedToolsButton_Click(object sender, EventArgs e)
        {
            MainController.Instance.ActionManager.Execute(new ShowDiagnosticsAndToolsPage());
        }

        // Button Click to show MessageCenter
        private void button5_Click(object sender, EventArgs e)
        {
            MainController.Instance.ActionManager.Execute(new ShowAlertsPage());
        }
        #endregion 

        #endregion

        #region GAPI support
        /// <summary>
        /// Registers the three buttons with the element container in the same order as the buttons
        /// array.
        /// </summary>
        public override void DerivedAddElementInfos()
        {
            this.elementContainer.AddElementInfo(GAPIProviderHelper.CreateUIElementInfo(this.systemHealthButton));
            this.elementContainer.AddElementInfo(GAPIProviderHelper.CreateUIElementInfo(this.systemSecurityButton));
            this.elementContainer.AddElementInfo(GAPIProviderHelper.CreateUIElementInfo(this.diagAndToolsButton));
        }
        #endregion
    }
}
