/*
 * Builds a home page with five navigation buttons, a tabbed information area, a system summary
 * strip, a logo and, outside the PELVITIA page style, an offer panel. The constructor lays out the
 * designer controls and then runs the init steps in order. Callbacks from the scriptlet loader,
 * the alerts cache and the category result manager then keep the health and security buttons'
 * issue counts, icons and backgrounds current. Button enabling goes through a RequirementHandler:
 * named requirements are added during setup and completed by the code that meets them, and its
 * callback turns the buttons and navigation on. Offer and critical-message manifest events from
 * the Telrivo controller feed the offer panel and the alerts tab.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using meldanix.controllers;
using meldanix.controllers.telrivo;
using meldanix.helpers.externalinterfaces;
using meldanix.models.alerts;
using meldanix.models.properties;
using meldanix.models.scriptlet;
using meldanix.models.scriptlet.loader;
using meldanix.models.scriptlet.views;
using meldanix.views.custom.controls;
using meldanix.views.custom.controls.carecenter;
using meldanix.views.custom.controls.systemtools;
using formsview.controllers.actions.pagenav;
using formsview.views.pages.carecenteralerts;

#endregion

namespace formsview.views.pages.home.systemtools {
    /// <summary>
    /// Summary description for SystemToolsHomePage.
    /// </summary>
    internal class SystemToolsHomePage : UserControl {
        #region Constructor

        public SystemToolsHomePage() {
            InitializeComponent();

            BackColor = Color.Transparent;

            // The button enabler must exist before InitBorderImagePanels runs, because
            // InitializeAdvertisementPanel adds its "Offers" requirement to it.
            InitButtonEnabler();

            InitButtons();
            InitBorderImagePanels();
            InitLogo();
            InitTabs();

            // If any registration below throws, the exception is logged and the remaining
            // registrations are skipped. The page itself is still constructed.
            try {
                // The loader callback is given the loaded list and must return a value, so it
                // returns null. The list itself is not used, because the counts are recomputed
                // from AlertsCache.
                MainController.Instance.ScriptletLoader.LoadCategory(Category.HealthActionItem,
                                                                     scripts => {
                                                                         TriggerSetButtonContents(scripts);
                                                                         return null;
                                                                     });
                MainController.Instance.ScriptletLoader.LoadCategory(Category.SecurityActionItem,
                                                                     scripts => {
                                                                         TriggerSetButtonContents(scripts);
                                                                         return null;
                                                                     });
                // The key "SystemToolsHomePage" must match the one
                // Instance_OnAllScriptletLoadingComplete passes when it unregisters itself.
                MainController.Instance.RegisterAllScriptletLoadingComplete("SystemToolsHomePage",
                                                                            Instance_OnAllScriptletLoadingComplete);

                // This subscription is removed in Dispose.
                AlertsCache.Instance.OnAlertsChanged += SetButtonContents;
                AlertsCache.Instance.mgrScriptCategoryResults.RegisterScriptletChangeForCategory(
                    Category.HealthActionItem, UpdateHealthButtonImage);
                AlertsCache.Instance.mgrScriptCategoryResults.RegisterScriptletChangeForCategory(
                    Category.SecurityActionItem, UpdateSecurityButtonImage);

                // Called last, only after both category color callbacks have been registered.
                AlertsCache.Instance.mgrScriptCategoryResults.KickStart();
            } catch (Exception e) {
                LOG.Error("Exception initializing the CareCenterHomePage", e);
            }
        }

        /// <summary> Initialize the logo image</summary>
        private void InitLogo() {
            // The logo depends only on the page style: PELVITIA gets its own logo and every other
            // style gets the default one.
            if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.PELVITIA)
                logoPictureBox.Image = ImageManagerFactory.GetImage("systemtools\\pelvitia_logo");
            else
                logoPictureBox.Image = ImageManagerFactory.GetImage("systemtools\\meldanix6_logo");
        }

        /// <summary> Initialize the tabs</summary>
        private void InitTabs() {
            infoTab.myBackColor = AppSetting.ColorsHomePageTab;
            // The order of these calls sets the tab order, because InsertTab appends and numbers
            // tabs by call order. For PELVITIA, Last Scheduled Run is tab 0 and Alerts is tab 1;
            // otherwise the order is reversed.
            if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.PELVITIA) {
                InitLastScheduledRunTab();
                InitAlertsTab();
            } else {
                InitAlertsTab();
                InitLastScheduledRunTab();
            }

            // ResumeLayout(false) balances the SuspendLayout that InsertTab calls on each new tab
            // page, without forcing an immediate layout pass.
            foreach (Control t in infoTab.Controls)
                t.ResumeLayout(false);
        }

        /// <summary>
        /// Counts the tabs inserted so far. It is therefore both the index the next tab page will
        /// land at in infoTab and that page's TabIndex.
        /// </summary>
        private int tabCount_;

        /// <summary> Insert a tab into the grouping.</summary>
        /// <param name="control">Control to insert</param>
        private void InsertTab(Control control) {
            // Wraps the control in a fill-docked, scrolling panel inside a new TabPage appended to
            // infoTab. At netbook resolution the panel height drops from 318 to 150.
            var panel = new DoubleBufferedPanel(components) {
                Dock = DockStyle.Fill,
                Location = new Point(3, 3),
                Name = "newsPanel",
                Size = new Size(620, 318),
                TabIndex = 0,
                ThisThumbScroll = true,
            };
            if (MainController.Instance.CustomizationManager.IsRunningAtNetbookResolution)
                panel.Size = new Size(620, 150);

            var tabPage1 = new TabPage();
            tabPage1.SuspendLayout();
            tabPage1.Controls.Add(panel);
            tabPage1.Location = new Point(4, 22);
            tabPage1.Name = control.Text;
            tabPage1.Padding = new Padding(3);
            tabPage1.Size = new Size(626, 324);
            tabPage1.TabIndex = tabCount_;
            tabPage1.Text = control.Text;
            tabPage1.UseVisualStyleBackColor = true;
            tabPage1.BackColor = AppSetting.ColorsHomePageTab;
            infoTab.Controls.Add(tabPage1);

            // Indexing by tabCount_ works because tabs are only ever appended. For example, on the
            // second call tabCount_ is 1 and the new page sits at index 1. Controls[0] is the
            // panel added just above.
            infoTab.TabPages[tabCount_].Text = control.Text;
            infoTab.TabPages[tabCount_].Controls[0].Controls.Add(control);

            // The lambda captures this local copy, so it keeps this tab's own index. Capturing
            // tabCount_ directly would read the value after later increments.
            var thisTab = tabCount_;
            var fireOnce = false;
            // Each change to the control's text is copied to the tab title. The first change also
            // selects the tab. Because fireOnce is local to each call, every tab selects itself at
            // most once, so the tab whose text changes first most recently ends up selected.
            control.TextChanged += (a, b) => {
                                       tabPage1.Text = control.Text;
                                       infoTab.TabPages[thisTab].Text = control.Text;

                                       if (!fireOnce) {
                                           fireOnce = true;
                                           infoTab.SelectedTab = tabPage1;
                                       }
                                   };

            tabCount_++;
        }

        private void InitNewsTab() {
            var sysinfo = new HtmlView(DisplayStyle.Solution, "HomePage", "MainTemplate") {
                Dock = DockStyle.Fill,
                Text = MeldanixLocalization.GetString("News.Information")
            };
            InsertTab(sysinfo);

            buttonEnabler_.Add("NewsTab");

            MainController.Instance.ScriptletLoader.LoadCategory(Category.Solution,
                                                                 scripts => {
                                                                     DisplaySpecificScriptlet(sysinfo,
                                                                                              "SystemToolsOtsHomePage");
                                                                     buttonEnabler_.Complete("NewsTab");
                                                                     return null;
                                                                 });
        }

        /// <summary>
        /// Once the Information category has loaded, shows the scriptlet named "LastScheduledRun"
        /// if the loader has it. Otherwise the view stays empty.
        /// </summary>
        private void InitLastScheduledRunTab() {
            var sysinfo = new HtmlView(DisplayStyle.Solution, "HomePage", "HomePageTemplate") {
                Dock = DockStyle.Fill,
                Text = MeldanixLocalization.GetString("Last.Scheduled.Run")
            };
            InsertTab(sysinfo);

            MainController.Instance.ScriptletLoader.LoadCategory(Category.Information,
                                                                 a => {
                                                                     DisplaySpecificScriptlet(sysinfo,
                                                                                              "LastScheduledRun");
                                                                     return null;
                                                                 });
        }

        private void InitTroubleShootersTab() {
            var sysinfo = new HtmlView(DisplayStyle.Solution, "HomePage", "HomePageTemplate") {
                Dock = DockStyle.Fill,
                Text = MeldanixLocalization.GetString("SystemTools.HomePage.TroubleShooters")
            };
            InsertTab(sysinfo);

            MainController.Instance.ScriptletLoader.LoadCategory(Category.Information,
                                                                 scripts => {
                                                                     DisplaySpecificScriptlet(sysinfo,
                                                                                              "SystemToolsOtsTroubleShooters");
                                                                     return null;
                                                                 });
        }

        /// <summary>
        /// Set by InitAlertsTab. DisplayMessages writes into it.
        /// </summary>
        CareCenterAlertsPage alerts;

        /// <summary>
        /// Besides adding the alerts tab, subscribes to the critical-update and offer manifest
        /// events, which refresh the alerts tab and the offer panel.
        /// </summary>
        private void InitAlertsTab() {
            alerts = new CareCenterAlertsPage(true, DisplayStyle.SmallActionItem, "InformationAndAlerts");
            alerts.Dock = DockStyle.Fill;
            InsertTab(alerts);

            MainController.Instance.TelrivoController.CriticalUpdateEvent.RegisterNewManifestAvailable(
                NewCriticalMessagesAvailable);
            MainController.Instance.TelrivoController.OfferEvent.RegisterNewManifestAvailable(NewOffersAvailable);
        }

        /// <summary>
        /// The file location is not used. The offers are read from the Offer category the loader
        /// already holds.
        /// </summary>
        private void NewOffersAvailable(string fileLocation) {
            List<ViewableScriptlet> scriptlets = MainController.Instance.ScriptletLoader.GetLoadedCategory(Category.Offer);
            DisplayOffers(scriptlets);
        }

        /// <summary>
        /// Scriptlet Containers
        /// </summary>
        private ScriptletContainer adPanel_;

        /// <summary>
        /// Under PELVITIA the ad panel is not built, so adPanel_ stays null and no offer is shown.
        /// </summary>
        private void DisplayOffers(List<ViewableScriptlet> scripts) {
            // Only the first offer is shown, restyled as ExpandedOffer before display. "Offers" is
            // completed on every path, including an empty list, so a lack of offers does not hold
            // back the button enabler.
            if (scripts.Count > 0 && adPanel_ != null) {
                ViewableScriptlet scriptlet = scripts[0];
                scriptlet.Scriptlet.Style = DisplayStyle.ExpandedOffer;
                adPanel_.DisplayScriptlet(scriptlet);
            }
            buttonEnabler_.Complete("Offers");
        }

        /// <summary>
        /// As with offers, the file location is not used and the messages come from the loaded
        /// Message category.
        /// </summary>
        private void NewCriticalMessagesAvailable(string fileLocation) {
            List<ViewableScriptlet> scriptlets = MainController.Instance.ScriptletLoader.GetLoadedCategory(Category.Message);
            DisplayMessages(scriptlets);
        }

        /// <summary>
        /// Each message is added to the alerts page. An empty list leaves the page unchanged.
        /// </summary>
        private void DisplayMessages(List<ViewableScriptlet> scripts) {
            foreach (ViewableScriptlet scriptlet in scripts) {
                alerts.DisplayScriptlet(scriptlet);
            }
        }

        private void InitMessagesTab() {
            var sysinfo = new HtmlView(DisplayStyle.Solution, "HomePage", "HomePageTemplate") {
                Dock = DockStyle.Fill,
                Text = MeldanixLocalization.GetString("SystemTools.HomePage.MyMessages")
            };
            InsertTab(sysinfo);

            MainController.Instance.ScriptletLoader.LoadCategory(Category.Solution,
                                                                 a => {
                                                                     DisplaySpecificScriptlet(sysinfo,
                                                                                              "SystemToolsOtsHomePage");
                                                                     return null;
                                                                 });
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Replaces the gray icons set in InitButtons with the normal ones for the three buttons
        /// that have no category color, and attaches all five click handlers. Navigation is
        /// therefore wired only from this point on. It then completes "AllScriptlets" and
        /// unregisters itself under the same key it was registered with.
        /// </summary>
        private void Instance_OnAllScriptletLoadingComplete() {
            diagAndToolsButton.LeftImage = "diagnostics_left";
            toolsButton.LeftImage = "tools_2";
            optionalButton.LeftImage = "support_male";

            systemHealthButton.MouseClick_Common += systemHealthButton_MouseClick_Common;
            systemSecurityButton.MouseClick_Common += systemSecurityButton_MouseClick_Common;
            diagAndToolsButton.MouseClick_Common += diagAndToolsButton_MouseClick_Common;
            optionalButton.MouseClick_Common += optionalButton_MouseClick_Common;
            toolsButton.MouseClick_Common += toolsButton_MouseClick_Common;

            buttonEnabler_.Complete("AllScriptlets");
            toolsButton.Cursor = Cursors.Hand;
            optionalButton.Cursor = Cursors.Hand;
            MainController.Instance.UnregisterAllScriptletLoadingComplete("SystemToolsHomePage");
        }

        /// <summary> A scriptlet is completely done assembling, go ahead and display it! </summary>
        /// <param name="view">View to show</param>
        /// <param name="name">Scriptlet name to load</param>
        private void DisplaySpecificScriptlet(HtmlView view, string name) {
            // Returns null when no scriptlet of that name is loaded, in which case nothing is
            // displayed.
            Scriptlet scriptfromhell = MainController.Instance.ScriptletLoader.GetLoadedScriptlet(name);
            if (scriptfromhell != null) {
                view.DisplayScriptlet(ViewableScriptlet.CompleteScriptletConversion(scriptfromhell));
            }
        }

        /// <summary>
        /// Matches the loader callback signature. The list is not used, since SetButtonContents
        /// reads its data from AlertsCache.
        /// </summary>
        private void TriggerSetButtonContents(List<ViewableScriptlet> scriptlets) {
            SetButtonContents();
        }

        /// <summary>
        /// Fetches check results with ActionItemStatus.NotRunning, leaving out ignored checks, and
        /// sums IssueCount per category. For example, health results of 2 and 3 plus one security
        /// result of 1 label the buttons 5 and 1. Results from other categories are skipped, and an
        /// empty list sets both labels to 0.
        /// </summary>
        private void SetButtonContents() {
            List<CheckResult> results = AlertsCache.Instance.GetCheckResults(PelviMex.AddOn.ActionItemStatus.NotRunning,
                                                                             AlertsCache.IgnoredChecksPolicy.ExcludeIgnoredChecks);
            int numHealthItems = 0;
            int numSecurityItems = 0;
            foreach (CheckResult item in results) {
                if (item.ScriptletLocation == Category.HealthActionItem) {
                    numHealthItems += item.IssueCount;
                }
                if (item.ScriptletLocation == Category.SecurityActionItem) {
                    numSecurityItems += item.IssueCount;
                }
            }
            systemHealthButton.UpdateRightLabel(numHealthItems);
            systemSecurityButton.UpdateRightLabel(numSecurityItems);
        }

        /// <summary>
        /// Red, Yellow and Gray each have their own icon. Every other color, Green included, gets
        /// the green icon. The button background is then updated to match.
        /// </summary>
        private void UpdateHealthButtonImage(ScriptletCategoryResultManager.ScriptletCategoryColor color) {
            switch (color) {
                case ScriptletCategoryResultManager.ScriptletCategoryColor.Red:
                    systemHealthButton.LeftImage = "health_left_red";
                    break;
                case ScriptletCategoryResultManager.ScriptletCategoryColor.Yellow:
                    systemHealthButton.LeftImage = "health_left_yellow";
                    break;
                case ScriptletCategoryResultManager.ScriptletCategoryColor.Gray:
                    systemHealthButton.LeftImage = "health_left_gray";
                    break;
                default:
                    systemHealthButton.LeftImage = "health_left_green";
                    break;
            }
            UpdateBackground(systemHealthButton, color);
        }

        /// <summary>
        /// Uses the same color-to-icon rule as the health button, applied with the security images.
        /// </summary>
        private void UpdateSecurityButtonImage(ScriptletCategoryResultManager.ScriptletCategoryColor color) {
            switch (color) {
                case ScriptletCategoryResultManager.ScriptletCategoryColor.Red:
                    systemSecurityButton.LeftImage = "security_left_red";
                    break;
                case ScriptletCategoryResultManager.ScriptletCategoryColor.Yellow:
                    systemSecurityButton.LeftImage = "security_left_yellow";
                    break;
                case ScriptletCategoryResultManager.ScriptletCategoryColor.Gray:
                    systemSecurityButton.LeftImage = "security_left_gray";
                    break;
                default:
                    systemSecurityButton.LeftImage = "security_left_green";
                    break;
            }
            UpdateBackground(systemSecurityButton, color);
        }

        /// <summary>
        /// Under Theme.NONE nothing changes, so the plain background from InitButtons stays.
        /// Otherwise it picks the small or large ice image for the resolution. Red, Yellow and
        /// Green get tinted variants, while Gray and any other color get the untinted ice image.
        /// </summary>
        private static void UpdateBackground(Control button, ScriptletCategoryResultManager.ScriptletCategoryColor color) {
            if (AppSetting.PAGE_THEME.EnumValue<Theme>() != Theme.NONE) {
                if (MainController.Instance.CustomizationManager.IsRunningAtNetbookResolution) {
                    switch (color) {
                        case ScriptletCategoryResultManager.ScriptletCategoryColor.Red:
                            button.BackgroundImage = ImageManagerFactory.GetImage("systemtools\\button_left_small_ice_red");
                            break;
                        case ScriptletCategoryResultManager.ScriptletCategoryColor.Yellow:
                            button.BackgroundImage = ImageManagerFactory.GetImage("systemtools\\button_left_small_ice_yellow");
                            break;
                        case ScriptletCategoryResultManager.ScriptletCategoryColor.Green:
                            button.BackgroundImage = ImageManagerFactory.GetImage("systemtools\\button_left_small_ice_green");
                            break;
                        default:
                            button.BackgroundImage = ImageManagerFactory.GetImage("systemtools\\button_left_small_ice");
                            break;
                    }
                } else {
                    switch (color) {
                        case ScriptletCategoryResultManager.ScriptletCategoryColor.Red:
                            button.BackgroundImage = ImageManagerFactory.GetImage("systemtools\\button_left_large_ice_red");
                            break;
                        case ScriptletCategoryResultManager.ScriptletCategoryColor.Yellow:
                            button.BackgroundImage = ImageManagerFactory.GetImage("systemtools\\button_left_large_ice_yellow");
                            break;
                        case ScriptletCategoryResultManager.ScriptletCategoryColor.Green:
                            button.BackgroundImage = ImageManagerFactory.GetImage("systemtools\\button_left_large_ice_green");
                            break;
                        default:
                            button.BackgroundImage = ImageManagerFactory.GetImage("systemtools\\button_left_large_ice");
                            break;
                    }
                }
            }
        }

        #endregion

        #region Init

        /// <summary>
        /// Sets up the ad row, or removes it, and then the information container and the system
        /// summary strip.
        /// </summary>
        private void InitBorderImagePanels() {
            //Remove or init the embedded ads
            if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.PELVITIA) {
                // PELVITIA has no ad row content, so the information panel stretches over two rows
                // to fill the space the ad panel leaves.
                doubleBufferedTableLayoutPanel1.Controls.Remove(advertisementPanel);
                doubleBufferedTableLayoutPanel1.SetRowSpan(systemInformationPanel, 2);
            } else
                InitializeAdvertisementPanel();

            systemInformationPanel.ImageSet = "container";

            // Table that fills the summary strip with no margin. Which fields it shows depends on
            // the page style.
            var summary = new SystemSummaryTable {Dock = DockStyle.Fill, Margin = new Padding(0)};
            // STILETTO and PELVITIA hide serial and warranty; every other style hides only the
            // BIOS field.
            if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.STILETTO ||
                AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.PELVITIA) {
                summary.ShowSerial = false;
                summary.ShowWarranty = false;
            } else {
                summary.ShowBios = false;
            }

            // The summary strip background uses the ice variant for any theme other than NONE. It
            // is stretched to fit the strip.
            systemSummaryPanel.BackgroundImage = AppSetting.PAGE_THEME.EnumValue<Theme>() == Theme.NONE
                                                     ? ImageManagerFactory.GetImage("systemtools\\sys_info_breadcrumb_container")
                                                     : ImageManagerFactory.GetImage("systemtools\\sys_info_breadcrumb_container_ice");

            systemSummaryPanel.BackgroundImageLayout = ImageLayout.Stretch;
            systemSummaryPanel.Controls.Add(summary);
        }

        /// <summary>
        /// Creates the offer container and adds its browser control to the ad panel. It also adds
        /// the "Offers" requirement, which DisplayOffers later completes.
        /// </summary>
        private void InitializeAdvertisementPanel() {
            advertisementPanel.ImageSet = "container";

            adPanel_ = new ScriptletContainer("Offers", "OfferDisplay", DisplayStyle.ExpandedOffer, true);
            adPanel_.WebBrowser.Dock = DockStyle.Fill;

            advertisementPanel.Controls.Add(adPanel_.WebBrowser.GetControl());
            buttonEnabler_.Add("Offers");
        }

        /// <summary>
        /// Gates button enabling on named requirements: "AllScriptlets" when scriptlets are still
        /// loading, and "Offers" when the ad panel exists.
        /// </summary>
        RequirementHandler buttonEnabler_;

        private void InitButtonEnabler() {
            // Callback given to the handler. It enables all five buttons and turns on application
            // navigation.
            buttonEnabler_ = new RequirementHandler(
                () => {
                    systemHealthButton.Enabled = true;
                    systemSecurityButton.Enabled = true;
                    diagAndToolsButton.Enabled = true;
                    toolsButton.Enabled = true;
                    optionalButton.Enabled = true;
                    MainController.Instance.EnableNavigation(true);
                });

            // "AllScriptlets" is added only when the health or security category has not finished
            // loading. Instance_OnAllScriptletLoadingComplete completes it.
            if (!MainController.Instance.ScriptletLoader.IsCategoryComplete(Category.HealthActionItem) ||
                !MainController.Instance.ScriptletLoader.IsCategoryComplete(Category.SecurityActionItem)) {
                buttonEnabler_.Add("AllScriptlets");
            }
        }

        private void InitButtons() {
            // Lets the main controller switch all five buttons on or off. This handler is detached
            // in Dispose.
            MainController.Instance.OnEnableNavigation += OnEnableButtonNavigation;

            // Every button starts with a gray icon. Health and security switch to colored icons
            // through the category callbacks, and the rest switch in
            // Instance_OnAllScriptletLoadingComplete.
            systemHealthButton.CenterLabel.Text = MeldanixLocalization.GetString("Homebutton.systemhealth.title");
            systemHealthButton.LeftImage = "health_left_gray";
            systemSecurityButton.CenterLabel.Text = MeldanixLocalization.GetString("Homebutton.systemsecurity.title");
            systemSecurityButton.LeftImage = "security_left_gray";
            diagAndToolsButton.CenterLabel.Text = MeldanixLocalization.GetString("Homebutton.diagntools.title");
            diagAndToolsButton.LeftImage = "diagnostics_left_gray";
            toolsButton.CenterLabel.Text = MeldanixLocalization.GetString("Systemtoolsheader.label.utilities");
            toolsButton.LeftImage = "tools_2_gray";
            optionalButton.CenterLabel.Text = MeldanixLocalization.GetString("support");
            optionalButton.LeftImage = "support_male_gray";

            // At netbook resolution all five buttons get an even margin of 3, replacing the
            // designer's 5-pixel bottom margin.
            if (MainController.Instance.CustomizationManager.IsRunningAtNetbookResolution) {
                systemHealthButton.Margin = systemSecurityButton.Margin = diagAndToolsButton.Margin =
                toolsButton.Margin = optionalButton.Margin = new Padding(3);
            }

            // Gives all five buttons one shared base background chosen from four combinations:
            // plain or ice theme, by small or large resolution.
            if (AppSetting.PAGE_THEME.EnumValue<Theme>() == Theme.NONE) {
                if (MainController.Instance.CustomizationManager.IsRunningAtNetbookResolution) {
                    systemHealthButton.BackgroundImage = systemSecurityButton.BackgroundImage = diagAndToolsButton.BackgroundImage =
                    toolsButton.BackgroundImage = optionalButton.BackgroundImage = ImageManagerFactory.GetImage("systemtools\\button_left_small");
                } else {
                    systemHealthButton.BackgroundImage = systemSecurityButton.BackgroundImage = diagAndToolsButton.BackgroundImage =
                    toolsButton.BackgroundImage = optionalButton.BackgroundImage = ImageManagerFactory.GetImage("systemtools\\button_left_large");
                }
            } else {
                if (MainController.Instance.CustomizationManager.IsRunningAtNetbookResolution) {
                    systemHealthButton.BackgroundImage = systemSecurityButton.BackgroundImage = diagAndToolsButton.BackgroundImage =
                    toolsButton.BackgroundImage = optionalButton.BackgroundImage = ImageManagerFactory.GetImage("systemtools\\button_left_small_ice");
                } else {
                    systemHealthButton.BackgroundImage = systemSecurityButton.BackgroundImage = diagAndToolsButton.BackgroundImage =
                    toolsButton.BackgroundImage = optionalButton.BackgroundImage = ImageManagerFactory.GetImage("systemtools\\button_left_large_ice");
                }
            }
        }

        /// <summary>
        /// Enable navigation of the buttons when the main controller says
        /// </summary>
        /// <param name="enabled">If buttons are on or off</param>
        private void OnEnableButtonNavigation(bool enabled) {
            // Sets all five buttons to the same state in a single pass.
            systemHealthButton.Enabled = enabled;
            systemSecurityButton.Enabled = enabled;
            diagAndToolsButton.Enabled = enabled;
            toolsButton.Enabled = enabled;
            optionalButton.Enabled = enabled;
        }

        #endregion

        #region Button _MouseClick_Common

        /// <summary>
        /// Each click handler hands a navigation action to the ActionManager. The handlers are
        /// attached only in Instance_OnAllScriptletLoadingComplete.
        /// </summary>
        private void diagAndToolsButton_MouseClick_Common(object sender, MouseEventArgs e) {
            MainController.Instance.ActionManager.Execute(new ShowDiagnosticPage());
        }

        private void systemSecurityButton_MouseClick_Common(object sender, MouseEventArgs e) {
            MainController.Instance.ActionManager.Execute(new ShowSystemSecurityPage());
        }

        private void systemHealthButton_MouseClick_Common(object sender, MouseEventArgs e) {
            LOG.Debug("Pushing system health button.");
            MainController.Instance.ActionManager.Execute(new ShowSystemHealthPage());
        }

        private void toolsButton_MouseClick_Common(object sender, MouseEventArgs e) {
            MainController.Instance.ActionManager.Execute(new ShowUtilitiesPage());
        }

        private void optionalButton_MouseClick_Common(object sender, MouseEventArgs e) {
            MainController.Instance.ActionManager.Execute(new ShowSupportPage());
        }

        #endregion

        /// <summary>
        /// Detaches the alerts handler whenever disposing. The navigation handler is detached only
        /// when components exists, and any exception from that step is logged at Info level rather
        /// than thrown.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                AlertsCache.Instance.OnAlertsChanged -= SetButtonContents;
                if (components != null) {
                    components.Dispose();
                    try {
                        MainController.Instance.OnEnableNavigation -= new MainController.OnNavigationEnabledDelegate(OnEnableButtonNavigation);
                    } catch (Exception ex) {
                        LOG.Info("Swallowed exception: " + ex);
                    }
                }
            }
            base.Dispose(disposing);
        }

        #region Designer Stuff

        private IContainer components;
        private DoubleBufferedPanel newsPanel;
        private DoubleBufferedPanel troublePanel;
        private DoubleBufferedPanel messagePanel;
        private DoubleBufferedTableLayoutPanel doubleBufferedTableLayoutPanel1;
        private BorderedImagePanel systemSummaryPanel;
        private BorderedImagePanel advertisementPanel;
        private BorderedImagePanel systemInformationPanel;
        private PrettyTabControl infoTab;
        private PictureBox logoPictureBox;
        private DoubleBufferedTableLayoutPanel doubleBufferedTableLayoutPanel2;
        private HomeTwoImageTextButton systemHealthButton;
        private HomeTwoImageTextButton optionalButton;
        private HomeTwoImageTextButton diagAndToolsButton;
        private HomeTwoImageTextButton toolsButton;
        private HomeTwoImageTextButton systemSecurityButton;

        /// <summary>
        /// One logger shared by all instances of the page.
        /// </summary>
        private static MeldanixLog LOG = MeldanixLog.GetLogger(typeof(SystemToolsHomePage));

        /// <summary>
        /// Outer table: two columns, 223 px fixed and the remainder, by three rows: auto summary, a
        /// fill row, and a 96 px bottom row. The summary spans both columns. Buttons and the info
        /// tabs fill the middle row, with the logo and ad panel below. The inner table stacks
        /// health, security, diagnostics, tools and support at 20% each. Layout stays suspended
        /// until the final ResumeLayout calls.
        /// </summary>
        private void InitializeComponent() {
            components = new Container();
            doubleBufferedTableLayoutPanel1 = new DoubleBufferedTableLayoutPanel(components);
            systemSummaryPanel = new BorderedImagePanel();
            advertisementPanel = new BorderedImagePanel();
            systemInformationPanel = new BorderedImagePanel();
            infoTab = new PrettyTabControl();
            logoPictureBox = new PictureBox();
            doubleBufferedTableLayoutPanel2 = new DoubleBufferedTableLayoutPanel(components);
            systemHealthButton = new HomeTwoImageTextButton();
            optionalButton = new HomeTwoImageTextButton();
            diagAndToolsButton = new HomeTwoImageTextButton();
            toolsButton = new HomeTwoImageTextButton();
            systemSecurityButton = new HomeTwoImageTextButton();
            newsPanel = new DoubleBufferedPanel(components);
            troublePanel = new DoubleBufferedPanel(components);
            messagePanel = new DoubleBufferedPanel(components);
            doubleBufferedTableLayoutPanel1.SuspendLayout();
            systemInformationPanel.SuspendLayout();
            ((ISupportInitialize)logoPictureBox).BeginInit();
            doubleBufferedTableLayoutPanel2.SuspendLayout();
            SuspendLayout();
            //
            // doubleBufferedTableLayoutPanel1
            //
            doubleBufferedTableLayoutPanel1.ColumnCount = 2;
            doubleBufferedTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 223F));
            doubleBufferedTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            doubleBufferedTableLayoutPanel1.Controls.Add(systemSummaryPanel, 0, 0);
            doubleBufferedTableLayoutPanel1.Controls.Add(advertisementPanel, 1, 2);
            doubleBufferedTableLayoutPanel1.Controls.Add(systemInformationPanel, 1, 1);
            doubleBufferedTableLayoutPanel1.Controls.Add(logoPictureBox, 0, 2);
            doubleBufferedTableLayoutPanel1.Controls.Add(doubleBufferedTableLayoutPanel2, 0, 1);
            doubleBufferedTableLayoutPanel1.Dock = DockStyle.Fill;
            doubleBufferedTableLayoutPanel1.Location = new Point(0, 0);
            doubleBufferedTableLayoutPanel1.Name = "doubleBufferedTableLayoutPanel1";
            doubleBufferedTableLayoutPanel1.RowCount = 3;
            doubleBufferedTableLayoutPanel1.RowStyles.Add(new RowStyle());
            doubleBufferedTableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            doubleBufferedTableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 96F));
            doubleBufferedTableLayoutPanel1.Size = new Size(880, 531);
            doubleBufferedTableLayoutPanel1.TabIndex = 15;
            //
            // systemSummaryPanel
            //
            systemSummaryPanel.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            systemSummaryPanel.BackColor = Color.Transparent;
            doubleBufferedTableLayoutPanel1.SetColumnSpan(systemSummaryPanel, 2);
            systemSummaryPanel.ImageSet = "foobar";
            systemSummaryPanel.Location = new Point(3, 3);
            systemSummaryPanel.Name = "systemSummaryPanel";
            systemSummaryPanel.Size = new Size(874, 35);
            systemSummaryPanel.TabIndex = 11;
            //
            // advertisementPanel
            //
            advertisementPanel.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            advertisementPanel.BackColor = Color.Transparent;
            advertisementPanel.ImageSet = "foobar";
            advertisementPanel.Location = new Point(226, 438);
            advertisementPanel.Name = "advertisementPanel";
            advertisementPanel.Size = new Size(651, 90);
            advertisementPanel.TabIndex = 7;
            //
            // systemInformationPanel
            //
            systemInformationPanel.AutoScroll = true;
            systemInformationPanel.BackColor = Color.Transparent;
            systemInformationPanel.Controls.Add(infoTab);
            systemInformationPanel.Dock = DockStyle.Fill;
            systemInformationPanel.ImageSet = "foobar";
            systemInformationPanel.Location = new Point(226, 44);
            systemInformationPanel.Name = "systemInformationPanel";
            systemInformationPanel.Size = new Size(651, 388);
            systemInformationPanel.TabIndex = 6;
            //
            // infoTab
            //
            infoTab.Dock = DockStyle.Fill;
            infoTab.Location = new Point(0, 0);
            infoTab.myBackColor = Color.Transparent;
            infoTab.Name = "infoTab";
            infoTab.SelectedIndex = 0;
            infoTab.Size = new Size(651, 388);
            infoTab.TabIndex = 14;
            //
            // logoPictureBox
            //
            logoPictureBox.Location = new Point(3, 438);
            logoPictureBox.Name = "logoPictureBox";
            logoPictureBox.Size = new Size(208, 90);
            logoPictureBox.TabIndex = 14;
            logoPictureBox.TabStop = false;
            //
            // doubleBufferedTableLayoutPanel2
            //
            doubleBufferedTableLayoutPanel2.ColumnCount = 1;
            doubleBufferedTableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            doubleBufferedTableLayoutPanel2.Controls.Add(systemHealthButton, 0, 0);
            doubleBufferedTableLayoutPanel2.Controls.Add(optionalButton, 0, 4);
            doubleBufferedTableLayoutPanel2.Controls.Add(diagAndToolsButton, 0, 2);
            doubleBufferedTableLayoutPanel2.Controls.Add(toolsButton, 0, 3);
            doubleBufferedTableLayoutPanel2.Controls.Add(systemSecurityButton, 0, 1);
            doubleBufferedTableLayoutPanel2.Dock = DockStyle.Fill;
            doubleBufferedTableLayoutPanel2.Location = new Point(3, 44);
            doubleBufferedTableLayoutPanel2.Name = "doubleBufferedTableLayoutPanel2";
            doubleBufferedTableLayoutPanel2.RowCount = 5;
            doubleBufferedTableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            doubleBufferedTableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            doubleBufferedTableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            doubleBufferedTableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            doubleBufferedTableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            doubleBufferedTableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            doubleBufferedTableLayoutPanel2.Size = new Size(217, 388);
            doubleBufferedTableLayoutPanel2.TabIndex = 15;
            //
            // systemHealthButton
            //
            systemHealthButton.BackColor = Color.Transparent;
            systemHealthButton.BackgroundImageLayout = ImageLayout.Stretch;
            systemHealthButton.Cursor = Cursors.Hand;
            systemHealthButton.Dock = DockStyle.Fill;
            systemHealthButton.Location = new Point(3, 3);
            systemHealthButton.Margin = new Padding(3, 3, 3, 5);
            systemHealthButton.Name = "systemHealthButton";
            systemHealthButton.Size = new Size(211, 69);
            systemHealthButton.TabIndex = 9;
            //
            // optionalButton
            //
            optionalButton.BackgroundImageLayout = ImageLayout.Stretch;
            optionalButton.Cursor = Cursors.Hand;
            optionalButton.Dock = DockStyle.Fill;
            optionalButton.Location = new Point(3, 311);
            optionalButton.Margin = new Padding(3, 3, 3, 5);
            optionalButton.Name = "optionalButton";
            optionalButton.Size = new Size(211, 72);
            optionalButton.TabIndex = 13;
            //
            // diagAndToolsButton
            //
            diagAndToolsButton.BackColor = Color.Transparent;
            diagAndToolsButton.BackgroundImageLayout = ImageLayout.Stretch;
            diagAndToolsButton.Cursor = Cursors.Hand;
            diagAndToolsButton.Dock = DockStyle.Fill;
            diagAndToolsButton.Location = new Point(3, 157);
            diagAndToolsButton.Margin = new Padding(3, 3, 3, 5);
            diagAndToolsButton.Name = "diagAndToolsButton";
            diagAndToolsButton.Size = new Size(211, 69);
            diagAndToolsButton.TabIndex = 10;
            //
            // toolsButton
            //
            toolsButton.BackgroundImageLayout = ImageLayout.Stretch;
            toolsButton.Cursor = Cursors.Hand;
            toolsButton.Dock = DockStyle.Fill;
            toolsButton.Location = new Point(3, 234);
            toolsButton.Margin = new Padding(3, 3, 3, 5);
            toolsButton.Name = "toolsButton";
            toolsButton.Size = new Size(211, 69);
            toolsButton.TabIndex = 12;
            //
            // systemSecurityButton
            //
            systemSecurityButton.BackColor = Color.Transparent;
            systemSecurityButton.BackgroundImageLayout = ImageLayout.Stretch;
            systemSecurityButton.Cursor = Cursors.Hand;
            systemSecurityButton.Dock = DockStyle.Fill;
            systemSecurityButton.Location = new Point(3, 80);
            systemSecurityButton.Margin = new Padding(3, 3, 3, 5);
            systemSecurityButton.Name = "systemSecurityButton";
            systemSecurityButton.Size = new Size(211, 69);
            systemSecurityButton.TabIndex = 2;
            //
            // newsPanel
            //
            newsPanel.Dock = DockStyle.Fill;
            newsPanel.Location = new Point(3, 3);
            newsPanel.Name = "newsPanel";
            newsPanel.Size = new Size(620, 318);
            newsPanel.TabIndex = 0;
            newsPanel.ThisThumbScroll = true;
            //
            // troublePanel
            //
            troublePanel.Dock = DockStyle.Fill;
            troublePanel.Location = new Point(3, 3);
            troublePanel.Name = "troublePanel";
            troublePanel.Size = new Size(620, 318);
            troublePanel.TabIndex = 1;
            troublePanel.ThisThumbScroll = true;
            //
            // messagePanel
            //
            messagePanel.Dock = DockStyle.Fill;
            messagePanel.Location = new Point(3, 3);
            messagePanel.Name = "messagePanel";
            messagePanel.Size = new Size(620, 318);
            messagePanel.TabIndex = 0;
            messagePanel.ThisThumbScroll = true;
            //
            // SystemToolsHomePage
            //
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(doubleBufferedTableLayoutPanel1);
            Name = "SystemToolsHomePage";
            Size = new Size(880, 531);
            doubleBufferedTableLayoutPanel1.ResumeLayout(false);
            systemInformationPanel.ResumeLayout(false);
            ((ISupportInitialize)logoPictureBox).EndInit();
            doubleBufferedTableLayoutPanel2.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
