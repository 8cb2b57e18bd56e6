/*
 * Builds the bottom row of five animated pillar buttons, each bound to a page action, and keeps
 * their selection, size mode and status badges in step with the rest of the application. The
 * constructor creates the controls, gives each button its images, localized title and action, and
 * picks the startup button from settings or the command line. A click or Return key runs the
 * button's action through the action manager, and the first such input across all instances also
 * starts deferred work. Enumeration events load scriptlet categories and register color callbacks
 * that turn category results into badges, while the alert status sets the home button's badge.
 * Selecting a button grows it and shrinks all the others.
 */
using System;
using System.Collections.Generic;
using System.Text;
using formsview.controllers.actions.pagenav;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Windows.Forms;

using asapi;
using meldanix.models.messages;
using meldanix.controllers;
using meldanix.models.properties;
using meldanix.models.properties.commandline;
using meldanix.helpers;
using meldanix.helpers.externalinterfaces;
using meldanix.models.alerts;
using meldanix.models.scriptlet.loader;
using meldanix.models.scriptlet;
using meldanix.models.selenium;
using meldanix.interfaces;
using controllers.events.meldanix;
using controllers.events.meldanix.alerts;
using controllers.events.support;

using meldanix.views.panels.lenovosupport;
using meldanix.views.helpers;
using meldanix.views;
using meldanix.views.custom.controls;
using PelviMex.Actions;

using meldanix.views.panels;
using PelviMex.GAPI;
using PelviMex.GAPI.MetaUI;
using meldanix.views.helpers.alerts;

namespace formsview.views.panels.lttlite
{
    /// <summary>
    /// This panel is the link panel or the button panel at the bottom.
    /// </summary>
    internal class LttLiteLinkPanel : ElementPanel
    {
        private static MeldanixLog LOG = MeldanixLog.GetLogger(typeof(LttLiteLinkPanel));
        /// <summary>
        /// Static, so it is shared by every instance of the panel: the first click or Return key on
        /// any button, in any instance, triggers StartDeferred and PostUILaunchProcesses, and later
        /// input skips them.
        /// </summary>
        private static bool veryFirstButtonClick = true;

        private System.ComponentModel.IContainer components = null;
        private DoubleBufferedTableLayoutPanel doubleBufferedTableLayoutPanel1;
        private LttPillarButton systemHealthPictureBox;
        private LttPillarButton securityPictureBox;
        private LttPillarButton ubtPictureBox;
        private LttPillarButton diagnosticsPictureBox;
        private LttPillarButton evritraSupportPictureBox;

        /// <summary>
        /// Filled by the constructor in column order (health, security, ubt, diagnostics,
        /// evritraSupport). The shrink, size-mode and element-info loops all walk this list, so a
        /// button left out of it would never shrink, switch to small mode or be reported.
        /// </summary>
        List<LttPillarButton> allButtons = new List<LttPillarButton>();

        /// <summary>
        /// InitializeComponent must run first because it creates the five buttons that the rest of
        /// the constructor configures. The ubt button is the only one given an AlertImage and no
        /// Indeterminate badge; it keeps the designer's None badge until OnAlertStatusChanged sets
        /// one from the alert status.
        /// </summary>
        public LttLiteLinkPanel()
        {
            InitializeComponent();

            this.VisibleChanged += new EventHandler(LttLiteLinkPanel_VisibleChanged);
            this.BackColor = System.Drawing.Color.Transparent;

            systemHealthPictureBox.Image = ImageManager.GetImage("ltt\\notebook_system_health");
            systemHealthPictureBox.SelectedImage = ImageManager.GetImage("ltt\\notebook_system_health_selected");
            systemHealthPictureBox.SmallButtonImage = ImageManager.GetImage("ltt\\system_health_notebook_small");
            systemHealthPictureBox.Text = MeldanixLocalization.GetString("Homebutton.systemhealth.title");
            systemHealthPictureBox.Action = new ShowSystemHealthPage();
            systemHealthPictureBox.Click += new System.EventHandler(this.ButtonClicked);
            systemHealthPictureBox.CurrentBadge = LttPillarButton.BadgeType.Indeterminate;
            systemHealthPictureBox.KeyUp += new KeyEventHandler(this.hPictureBox_KeyUp);
            this.allButtons.Add(systemHealthPictureBox);

            securityPictureBox.Image = ImageManager.GetImage("ltt\\security_networking");
            securityPictureBox.SelectedImage = ImageManager.GetImage("ltt\\security_networking_selected");
            securityPictureBox.SmallButtonImage = ImageManager.GetImage("ltt\\security_networking_small");
            securityPictureBox.Text = MeldanixLocalization.GetString("Homebutton.systemsecurity.title");
            securityPictureBox.Action = new ShowSystemSecurityPage();
            securityPictureBox.Click += new System.EventHandler(this.ButtonClicked);
            securityPictureBox.CurrentBadge = LttPillarButton.BadgeType.Indeterminate;
            securityPictureBox.KeyUp += new KeyEventHandler(this.hPictureBox_KeyUp);
            this.allButtons.Add(securityPictureBox);


            ubtPictureBox.Image = ImageManager.GetImage("ltt\\evritra_value");
            ubtPictureBox.SelectedImage = ImageManager.GetImage("ltt\\evritra_value_selected");
            ubtPictureBox.SmallButtonImage = ImageManager.GetImage("ltt\\evritra_value_small");
            ubtPictureBox.AlertImage = ImageManager.GetImage("ltt\\evritra_value_alert");
            ubtPictureBox.Text = MeldanixLocalization.GetString("Homebutton.home.title");
            ubtPictureBox.Action = new ShowHomePage();
            ubtPictureBox.Click += new System.EventHandler(this.ButtonClicked);
            ubtPictureBox.KeyUp += new KeyEventHandler(this.hPictureBox_KeyUp);
            this.allButtons.Add(ubtPictureBox);         
                       
            diagnosticsPictureBox.Image = ImageManager.GetImage("ltt\\diagnostics");
            diagnosticsPictureBox.SelectedImage = ImageManager.GetImage("ltt\\diagnostics_selected");
            diagnosticsPictureBox.SmallButtonImage = ImageManager.GetImage("ltt\\diagnostics_small");
            diagnosticsPictureBox.Text = MeldanixLocalization.GetString("Homebutton.diagntools.title");
            diagnosticsPictureBox.Action = new ShowDiagnosticPage();
            diagnosticsPictureBox.Click += new System.EventHandler(this.ButtonClicked);
            diagnosticsPictureBox.CurrentBadge = LttPillarButton.BadgeType.Indeterminate;
            diagnosticsPictureBox.KeyUp += new KeyEventHandler(this.hPictureBox_KeyUp);
            this.allButtons.Add(diagnosticsPictureBox);

            evritraSupportPictureBox.Image = ImageManager.GetImage("ltt\\news_information");
            evritraSupportPictureBox.SelectedImage = ImageManager.GetImage("ltt\\news_information_selected");
            evritraSupportPictureBox.SmallButtonImage = ImageManager.GetImage("ltt\\news_information_small");
            evritraSupportPictureBox.Text = MeldanixLocalization.GetString("Homebutton.newsinformation.title");
            evritraSupportPictureBox.Action = new ShowNewsInformationPage();
            evritraSupportPictureBox.Click += new System.EventHandler(this.ButtonClicked);
            evritraSupportPictureBox.CurrentBadge = LttPillarButton.BadgeType.Indeterminate;
            evritraSupportPictureBox.KeyUp += new KeyEventHandler(this.hPictureBox_KeyUp);
            this.allButtons.Add(evritraSupportPictureBox);

            // Every button's ShrinkAllButMe event goes to the same listener, so any button that
            // asks can shrink the rest of the row.
            foreach (LttPillarButton button in this.allButtons)
            {
                button.ShrinkAllButMe += new LttPillarButton.ShrinkAllButMeDelegate(this.ShrinkAllButMeListener);
            }

            // Runs after the shrink wiring and before the controller subscriptions, so one button
            // is selected and grown before any page action or enumeration event can arrive.
            this.SetStartupButton();

            AlertsCache.Instance.mgrScriptCategoryResults.KickStart();

            // These three subscriptions connect the panel to page-action execution and to the
            // start and end of enumeration, which is where the panel gets enabled, disabled and
            // badged.
            MainController.Instance.ActionManager.OnPageActionExecuted += new EventHandler<PageActionExecutedEvtArgs>(this.ActionManager_OnPageActionExecuted);
            MainController.Instance.EnumerationManager.OnPreStartEnumeration += new PreStartEnumerationHandler(this.EnumerationManager_OnPreStartEnumeration);
            MainController.Instance.EnumerationManager.OnEnumerationFinished += new EnumerationFinishedHandler(this.EnumerationManager_OnEnumerationFinished);

            this.ElementInfoProviderInitOnPaintEvent(this);
            // Records when the panel finished loading, for the startup timing log.
            this.Load += (a, b) =>
            {
                double now = StopWatchLogger.Clock();
                StopWatchLogger.NoteClock(StopWatchLogger.noteLinkPanelLoaded, now);
            };
        }
        /// <summary>
        /// Only acts when the GAPI provider is enabled: showing the panel re-registers the element
        /// infos of its buttons, and hiding it revokes them.
        /// </summary>
        private void LttLiteLinkPanel_VisibleChanged(object sender, EventArgs e)
        {
            if (PelviMex.GAPI.GAPIProvider.IsEnabled)
            {
                if (Visible)
                {
                    ReregisterElementInfos();
                }
                else
                {
                    RevokeElementInfos();
                }
            }
        }                        
        /// <summary>
        /// Does the same as ButtonClicked, but only for the Return key. The sender is cast to
        /// ISingleActionContainer because only the pillar buttons subscribe to this handler.
        /// </summary>
        private void hPictureBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (LttLiteLinkPanel.veryFirstButtonClick)
                {
                    MainController.Instance.StartDeferred();
                    MainController.Instance.PostUILaunchProcesses();

                    LttLiteLinkPanel.veryFirstButtonClick = false;
                }

                MainController.Instance.ActionManager.Execute(((ISingleActionContainer)sender).Action);
            }
        }

        /// <summary>
        /// Picks the startup page from the configuration, lets the command line option override it,
        /// and otherwise falls back to "home" or to the first enabled button. Example: if
        /// STARTUP_PAGE is empty, there is no command line option and LINKPANEL_ENABLED_BUTTONS is
        /// "diagntools,security", the string has no "home", so the first entry, "diagntools",
        /// selects the diagnostics button.
        /// </summary>
        private void SetStartupButton()
        {
            string startupPage = AppSetting.STARTUP_PAGE.StringValue;

            // The check is a substring match on the raw setting, and a null setting counts as home
            // enabled. This is also what stops the Split below from running on null.
            bool isHomeButtonEnabled =
                AppSetting.LINKPANEL_ENABLED_BUTTONS.StringValue == null
                || AppSetting.LINKPANEL_ENABLED_BUTTONS.StringValue.Contains("home");

            // A command line value always overrides the configuration file value.
            CommandLineOption option = MainController.Instance.CommandLineManager.GetGivenOptionFromString("lttstartingpage");
            if (option != null)
            {
                startupPage = option.Argument;
            }

            if (string.IsNullOrEmpty(startupPage))
            {
                if (isHomeButtonEnabled)
                {
                    startupPage = "home";
                }
                else
                {
                    // In this case, Home button is disabled, and no override value is specified in the configuration file.
                    startupPage = AppSetting.LINKPANEL_ENABLED_BUTTONS.StringValue.Split(',')[0];
                }
            }

            // Only these four exact strings are matched; any other value, "home" included, selects
            // the ubt button in the final branch. Each branch marks one button selected, starts
            // its grow animation and shrinks the others.
            if (startupPage == "newsandinformation")
            {
                this.evritraSupportPictureBox.Selected = true;
                this.evritraSupportPictureBox.StartGrow();
                this.ShrinkAllButMeListener(this.evritraSupportPictureBox);
            }
            else if (startupPage == "diagntools")
            {
                this.diagnosticsPictureBox.Selected = true;
                this.diagnosticsPictureBox.StartGrow();
                this.ShrinkAllButMeListener(this.diagnosticsPictureBox);
            }
            else if (startupPage == "security")
            {
                this.securityPictureBox.Selected = true;
                this.securityPictureBox.StartGrow();
                this.ShrinkAllButMeListener(this.securityPictureBox);
            }
            else if (startupPage == "health")
            {
                this.systemHealthPictureBox.Selected = true;
                this.systemHealthPictureBox.StartGrow();
                this.ShrinkAllButMeListener(this.systemHealthPictureBox);
            }
            else
            {
                this.ubtPictureBox.Selected = true;
                this.ubtPictureBox.StartGrow();
                this.ShrinkAllButMeListener(this.ubtPictureBox);
            }
        }

        /// <summary>
        /// Re-enables the panel, loads three scriptlet categories with callbacks that do nothing,
        /// and registers a color callback per category. Diagnostics gets a callback here, but its
        /// category is only loaded later in EnumerationManager_OnEnumerationFinished.
        /// </summary>
        private void EnumerationManager_OnPreStartEnumeration(object source, EventArgs args)
        {
            this.Enabled = true;

            MainController.Instance.ScriptletLoader.LoadCategory(Category.HealthActionItem, new OnCompleteDelegate(h => null));
            MainController.Instance.ScriptletLoader.LoadCategory(Category.SecurityActionItem, new OnCompleteDelegate(s => null));
            MainController.Instance.ScriptletLoader.LoadCategory(Category.NewsAndInformation, new OnCompleteDelegate(w => null));

            // Each registration ties a category's result color to one button's badge through
            // UpdateButtonImage, e.g. a HealthActionItem change to WARNING turns the system health
            // badge Yellow.
            AlertsCache.Instance.mgrScriptCategoryResults.RegisterScriptletChangeForCategory
                (Category.HealthActionItem, (ScriptletCategoryResultManager.ScriptletCategoryColor color) =>
                {
                    this.UpdateButtonImage(this.systemHealthPictureBox, color);
                });
        
            AlertsCache.Instance.mgrScriptCategoryResults.RegisterScriptletChangeForCategory
                (Category.SecurityActionItem, (ScriptletCategoryResultManager.ScriptletCategoryColor color) =>
                {
                    this.UpdateButtonImage(this.securityPictureBox, color);
                });

            AlertsCache.Instance.mgrScriptCategoryResults.RegisterScriptletChangeForCategory
                (Category.NewsAndInformation, (ScriptletCategoryResultManager.ScriptletCategoryColor color) =>
                {
                    this.UpdateButtonImage(this.evritraSupportPictureBox, color);
                });      
          
            AlertsCache.Instance.mgrScriptCategoryResults.RegisterScriptletChangeForCategory
                (Category.Diagnostics, (ScriptletCategoryResultManager.ScriptletCategoryColor color) =>
                {
                    this.UpdateButtonImage(this.diagnosticsPictureBox, color);
                });

            StopWatchLogger.NoteClock("Link panel OnPreStartEnumeration exited", StopWatchLogger.Clock());
        }
        /// <summary>
        /// When a chassis property is found and its value is not "Laptop", the system health button
        /// switches from the notebook images to the desktop images. A missing property keeps the
        /// notebook images. The swap goes through BeginInvoke, and the single-element argument
        /// array is not read by the delegate.
        /// </summary>
        private void EnumerationManager_OnEnumerationFinished(object source, EnumerationFinishedEventArgs args)
        {
            DeviceProperty dp = asapicsharp.findDeviceProperty(DeviceCapability.Chassis(), "ChassisType");
            if (dp != null && dp.value().toString() != "Laptop")
            {
                MainController.Instance.BeginInvoke(new AsyncInvokeDelegate(delegate(object[] arg)
                {
                    this.systemHealthPictureBox.Image = ImageManager.GetImage("ltt\\desktop_system_health");
                    this.systemHealthPictureBox.SelectedImage = ImageManager.GetImage("ltt\\desktop_system_health_selected");
                    this.systemHealthPictureBox.SmallButtonImage = ImageManager.GetImage("ltt\\system_health_desktop_small");
                }), new object[1]);
            }

            // The Diagnostics category is loaded only after enumeration finishes, unlike the three
            // categories loaded in EnumerationManager_OnPreStartEnumeration.
            MainController.Instance.ScriptletLoader.LoadCategory(Category.Diagnostics, new OnCompleteDelegate(d => null));

            // If alerts is not ready, this has no effect.
            this.OnAlertStatusChanged();

            StopWatchLogger.NoteClock("Link panel OnEnumerationFinished exited", StopWatchLogger.Clock());
        }

        /// <summary>
        /// Maps a category color to a badge: ALERT to Red, INDETERMINATE to Indeterminate,
        /// INFORMATION to Blue, WARNING to Yellow, NORMAL to Green, UNKNOWN to Gray. Any other
        /// value clears the badge to None.
        /// </summary>
        private void UpdateButtonImage(LttPillarButton button, ScriptletCategoryResultManager.ScriptletCategoryColor color)
        {
            switch (color)
            {
                case ScriptletCategoryResultManager.ScriptletCategoryColor.ALERT: button.CurrentBadge = LttPillarButton.BadgeType.Red; break;
                case ScriptletCategoryResultManager.ScriptletCategoryColor.INDETERMINATE: button.CurrentBadge = LttPillarButton.BadgeType.Indeterminate; break;
                case ScriptletCategoryResultManager.ScriptletCategoryColor.INFORMATION: button.CurrentBadge = LttPillarButton.BadgeType.Blue; break;
                case ScriptletCategoryResultManager.ScriptletCategoryColor.WARNING: button.CurrentBadge = LttPillarButton.BadgeType.Yellow; break;
                case ScriptletCategoryResultManager.ScriptletCategoryColor.NORMAL: button.CurrentBadge = LttPillarButton.BadgeType.Green; break;
                case ScriptletCategoryResultManager.ScriptletCategoryColor.UNKNOWN: button.CurrentBadge = LttPillarButton.BadgeType.Gray; break;
                default: button.CurrentBadge = LttPillarButton.BadgeType.None; break;
            }
        }

        /// <summary>
        /// Each executed page action sets the enabled state again. The panel is disabled only when
        /// the action implements IPageActionEx and reports a diagnostics test run, and any later
        /// action of another kind enables it again.
        /// </summary>
        private void ActionManager_OnPageActionExecuted(object sender, PageActionExecutedEvtArgs e)
        {
            IPageAction action = e.PageAction;

            // Disable link panel while a diagnostics test run is executing
            this.Enabled = !(action is IPageActionEx && (action as IPageActionEx).DiagnosticsTestRun);
        }

        /// <summary>
        /// Runs the clicked button's action through the action manager. Before the very first
        /// click, deferred controller startup and post-launch processes run once; the static flag
        /// is cleared after they run, so a failure in either call leaves the flag set and they run
        /// again on the next click.
        /// </summary>
        private void ButtonClicked(object sender, EventArgs e)
        {
            if (LttLiteLinkPanel.veryFirstButtonClick)
            {
                MainController.Instance.StartDeferred();
                MainController.Instance.PostUILaunchProcesses();

                LttLiteLinkPanel.veryFirstButtonClick = false;
            }

            MainController.Instance.ActionManager.Execute(((ISingleActionContainer)sender).Action);
        }

        /// <summary>
        /// Compares by reference against each button in allButtons, shrinking and deselecting all
        /// but the source. The source is not changed here; callers select and grow it themselves. A
        /// source that is not in the list shrinks every button.
        /// </summary>
        private void ShrinkAllButMeListener(object source)
        {
            foreach (LttPillarButton lpb in this.allButtons)
            {
                if (lpb != source)
                {
                    lpb.StartShrink();
                    lpb.Selected = false;
                }
            }
        }

        /// <summary>
        /// Uses 140 pixels as the threshold for small mode. Example: at the designer height of 184
        /// every button uses full mode; resized to 120, all five switch to small mode. OnPaint uses
        /// the same threshold, so the horizon is drawn only when the buttons are not small.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            foreach (LttPillarButton lpb in this.allButtons)
            {
                lpb.SmallButtonMode = this.Height < 140;
            }
        }

        /// <summary>
        /// Adds one UI element info per button, in allButtons order, so five entries are added for
        /// the five buttons.
        /// </summary>
        public override void DerivedAddElementInfos()
        {
            foreach (LttPillarButton b in this.allButtons)
            {
                elementContainer.AddElementInfo(GAPIProviderHelper.CreateUIElementInfo(b));
            }
        }

        /// <summary>
        /// Draws an optional horizon behind the buttons, controlled by an app setting that defaults
        /// to off if reading it throws.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            bool showHoriz = false;
            try
            {
                showHoriz = AppSetting.DRAW_HORIZON_ON_BUTTON_LINKPANEL.BoolValue;
            }
            catch (Exception ex)
            {
                LOG.Info("Swallowed exception: " + ex);
            }

            // The horizon is skipped in small-button mode, because it needs a height of at least
            // 140.
            if (showHoriz && this.Height >= 140)
            {
                Graphics graphics = e.Graphics;

                // The ellipse is twice as wide as the panel and centered on it horizontally. X is
                // shifted by half the original width before the width doubles. Example: for an
                // 800x184 client area, X becomes -400 and Width 1600, with Y 25 and Height 400, so
                // the ellipse is centered at (400, 225).
                Rectangle rectangle = this.ClientRectangle;
                rectangle.Height = 400;
                rectangle.Y = 25;
                rectangle.X -= ((int)(rectangle.Width / 2));
                rectangle.Width *= 2;

                // Create a path that consists of a single ellipse.
                System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
                path.AddEllipse(rectangle);

                // Use the path to construct a brush.
                System.Drawing.Drawing2D.PathGradientBrush pthGrBrush = new System.Drawing.Drawing2D.PathGradientBrush(path);

                // a bit brighter then the color in the pictures, but we needed to update the whole page faster
                pthGrBrush.SurroundColors = new System.Drawing.Color[] { System.Drawing.Color.Black };
                // The gradient runs from a light gray center out to black at the ellipse edge. The
                // whole client area is filled with it, so parts outside the ellipse get whatever
                // the brush produces there.
                pthGrBrush.CenterColor = System.Drawing.Color.FromArgb(0xDD, 0xDD, 0xDD);

                // Draw the path using the PathGradientBrush.
                graphics.FillRectangle(pthGrBrush, this.ClientRectangle);

                // A second 60-pixel band from Y 100 to 160 is filled with a vertical (90 degree)
                // gradient from dark gray to black, drawn over the radial fill.
                rectangle = this.ClientRectangle;
                rectangle.Height = 60;
                rectangle.Y = 100;
                graphics.FillRectangle(
                    new System.Drawing.Drawing2D.LinearGradientBrush(
                        rectangle,
                        System.Drawing.Color.FromArgb(0x33, 0x33, 0x33),
                        System.Drawing.Color.Black,
                        90),
                    rectangle);
            }    
        }

        /// <summary>
        /// Hands this same method to AlertStatus.Get as a delegate and maps the returned status to
        /// the home button's badge: HIGH_PRIORITY gives Red, LOW_PRIORITY gives Blue, and any other
        /// status gives None. The button update runs through MainController.Instance.Invoke rather
        /// than directly.
        /// </summary>
        private void OnAlertStatusChanged()
        {
            MessageAlertType currentStatus = AlertStatus.Get(OnAlertStatusChanged);
            LttPillarButton.BadgeType color = LttPillarButton.BadgeType.None;

            if (currentStatus == MessageAlertType.HIGH_PRIORITY)
            {
                color = LttPillarButton.BadgeType.Red;
            }
            else if (currentStatus == MessageAlertType.LOW_PRIORITY)
            {
                color = LttPillarButton.BadgeType.Blue;
            }

            MainController.Instance.Invoke(new ExecuteOperationDelegate(delegate()
            {
                this.ubtPictureBox.AlertStatus = currentStatus;
                this.ubtPictureBox.CurrentBadge = color;
            }));
        }

        /// <summary>
        /// Shows a specific panel, input can be one of the following:
        ///
        ///    "newsandinformation"
        ///    "diagntools"
        ///    "security"
        ///    "health"
        ///    "home".
        /// 
        /// This outcome should be same as clicking the corresponding button on the link panel.
        /// </summary>
        /// <param name="buttonName"></param>
        public void SetCurrentButton(string buttonName)
        {
            // The switch has no default, so a null or unrecognized name leaves the selection
            // unchanged. SetStartupButton behaves differently: it falls back to the home button.
            LttPillarButton selectedButton = null;
            switch (buttonName)
            {
                case "newsandinformation":
                    selectedButton = this.evritraSupportPictureBox;
                    break;

                case "diagntools":
                    selectedButton = this.diagnosticsPictureBox;
                    break;

                case "security":
                    selectedButton = this.securityPictureBox;
                    break;

                case "health":
                    selectedButton = this.systemHealthPictureBox;
                    break;

                case "home":
                    selectedButton = this.ubtPictureBox;
                    break;
            }

            if (selectedButton != null)
            {
                selectedButton.Selected = true;
                selectedButton.StartGrow();
                this.ShrinkAllButMeListener(selectedButton);
            }
        }

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then lets the base class
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a single-row table of five equal 20% columns docked to fill an 800x184 panel,
        /// with each 160x160 button anchored in its own column. Actions and images are left null
        /// here and filled in by the constructor afterwards.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.doubleBufferedTableLayoutPanel1 = new DoubleBufferedTableLayoutPanel(this.components);
            this.systemHealthPictureBox = new LttPillarButton();
            this.securityPictureBox = new LttPillarButton();
            this.ubtPictureBox = new LttPillarButton();
            this.diagnosticsPictureBox = new LttPillarButton();
            this.evritraSupportPictureBox = new LttPillarButton();
            this.doubleBufferedTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // doubleBufferedTableLayoutPanel1
            // 
            this.doubleBufferedTableLayoutPanel1.ColumnCount = 5;
            this.doubleBufferedTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.doubleBufferedTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.doubleBufferedTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.doubleBufferedTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.doubleBufferedTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.systemHealthPictureBox, 0, 0);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.securityPictureBox, 1, 0);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.ubtPictureBox, 2, 0);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.diagnosticsPictureBox, 3, 0);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.evritraSupportPictureBox, 4, 0);
            this.doubleBufferedTableLayoutPanel1.Dock = DockStyle.Fill;
            this.doubleBufferedTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.doubleBufferedTableLayoutPanel1.Name = "doubleBufferedTableLayoutPanel1";
            this.doubleBufferedTableLayoutPanel1.RowCount = 1;
            this.doubleBufferedTableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.doubleBufferedTableLayoutPanel1.Size = new System.Drawing.Size(800, 184);
            this.doubleBufferedTableLayoutPanel1.TabIndex = 0;
            // 
            // systemHealthPictureBox
            // 
            this.systemHealthPictureBox.Action = null;
            this.systemHealthPictureBox.Anchor = AnchorStyles.None;
            this.systemHealthPictureBox.AnimationInterval = 25;
            this.systemHealthPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.systemHealthPictureBox.BadgeText = null;
            this.systemHealthPictureBox.CurrentBadge = LttPillarButton.BadgeType.None;
            this.systemHealthPictureBox.CurrentStep = 0;
            this.systemHealthPictureBox.Image = null;
            this.systemHealthPictureBox.Location = new System.Drawing.Point(0, 12);
            this.systemHealthPictureBox.Margin = new Padding(0);
            this.systemHealthPictureBox.Name = "systemHealthPictureBox";
            this.systemHealthPictureBox.PercentageFinal = 100D;
            this.systemHealthPictureBox.PercentageInitial = 80D;
            this.systemHealthPictureBox.PictureAlignment = PictureAlignments.Center;
            this.systemHealthPictureBox.Selected = false;
            this.systemHealthPictureBox.SelectedImage = null;
            this.systemHealthPictureBox.Size = new System.Drawing.Size(160, 160);
            this.systemHealthPictureBox.SmallButtonImage = null;
            this.systemHealthPictureBox.SmallButtonMode = false;
            this.systemHealthPictureBox.TabIndex = 0;
            this.systemHealthPictureBox.Text = "dynamicPictureBox1";
            this.systemHealthPictureBox.TimeToFinishAnimation = 0.1D;
            this.systemHealthPictureBox.ToolTipText = "";
            // 
            // securityPictureBox
            // 
            this.securityPictureBox.Action = null;
            this.securityPictureBox.Anchor = AnchorStyles.None;
            this.securityPictureBox.AnimationInterval = 25;
            this.securityPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.securityPictureBox.BadgeText = null;
            this.securityPictureBox.CurrentBadge = LttPillarButton.BadgeType.None;
            this.securityPictureBox.CurrentStep = 0;
            this.securityPictureBox.Cursor = Cursors.Hand;
            this.securityPictureBox.Image = null;
            this.securityPictureBox.Location = new System.Drawing.Point(160, 12);
            this.securityPictureBox.Margin = new Padding(0);
            this.securityPictureBox.Name = "securityPictureBox";
            this.securityPictureBox.PercentageFinal = 100D;
            this.securityPictureBox.PercentageInitial = 80D;
            this.securityPictureBox.PictureAlignment = PictureAlignments.Center;
            this.securityPictureBox.Selected = false;
            this.securityPictureBox.SelectedImage = null;
            this.securityPictureBox.Size = new System.Drawing.Size(160, 160);
            this.securityPictureBox.SmallButtonImage = null;
            this.securityPictureBox.SmallButtonMode = false;
            this.securityPictureBox.TabIndex = 1;
            this.securityPictureBox.Text = "dynamicPictureBox2";
            this.securityPictureBox.TimeToFinishAnimation = 0.1D;
            this.securityPictureBox.ToolTipText = "";
            // 
            // ubtPictureBox
            // 
            this.ubtPictureBox.Action = null;
            this.ubtPictureBox.Anchor = AnchorStyles.None;
            this.ubtPictureBox.AnimationInterval = 25;
            this.ubtPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.ubtPictureBox.BadgeText = null;
            this.ubtPictureBox.CurrentBadge = LttPillarButton.BadgeType.None;
            this.ubtPictureBox.CurrentStep = 0;
            this.ubtPictureBox.Cursor = Cursors.Hand;
            this.ubtPictureBox.Image = null;
            this.ubtPictureBox.Location = new System.Drawing.Point(320, 12);
            this.ubtPictureBox.Margin = new Padding(0);
            this.ubtPictureBox.Name = "ubtPictureBox";
            this.ubtPictureBox.PercentageFinal = 100D;
            this.ubtPictureBox.PercentageInitial = 80D;
            this.ubtPictureBox.PictureAlignment = PictureAlignments.Center;
            this.ubtPictureBox.Selected = false;
            this.ubtPictureBox.SelectedImage = null;
            this.ubtPictureBox.Size = new System.Drawing.Size(160, 160);
            this.ubtPictureBox.SmallButtonImage = null;
            this.ubtPictureBox.SmallButtonMode = false;
            this.ubtPictureBox.TabIndex = 2;
            this.ubtPictureBox.Text = "dynamicPictureBox3";
            this.ubtPictureBox.TimeToFinishAnimation = 0.1D;
            this.ubtPictureBox.ToolTipText = "";
            // 
            // diagnosticsPictureBox
            // 
            this.diagnosticsPictureBox.Action = null;
            this.diagnosticsPictureBox.Anchor = AnchorStyles.None;
            this.diagnosticsPictureBox.AnimationInterval = 25;
            this.diagnosticsPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.diagnosticsPictureBox.BadgeText = null;
            this.diagnosticsPictureBox.CurrentBadge = LttPillarButton.BadgeType.None;
            this.diagnosticsPictureBox.CurrentStep = 0;
            this.diagnosticsPictureBox.Cursor = Cursors.Hand;
            this.diagnosticsPictureBox.Image = null;
            this.diagnosticsPictureBox.Location = new System.Drawing.Point(480, 12);
            this.diagnosticsPictureBox.Margin = new Padding(0);
            this.diagnosticsPictureBox.Name = "diagnosticsPictureBox";
            this.diagnosticsPictureBox.PercentageFinal = 100D;
            this.diagnosticsPictureBox.PercentageInitial = 80D;
            this.diagnosticsPictureBox.PictureAlignment = PictureAlignments.Center;
            this.diagnosticsPictureBox.Selected = false;
            this.diagnosticsPictureBox.SelectedImage = null;
            this.diagnosticsPictureBox.Size = new System.Drawing.Size(160, 160);
            this.diagnosticsPictureBox.SmallButtonImage = null;
            this.diagnosticsPictureBox.SmallButtonMode = false;
            this.diagnosticsPictureBox.TabIndex = 3;
            this.diagnosticsPictureBox.Text = "dynamicPictureBox4";
            this.diagnosticsPictureBox.TimeToFinishAnimation = 0.1D;
            this.diagnosticsPictureBox.ToolTipText = "";
            // 
            // evritraSupportPictureBox
            // 
            this.evritraSupportPictureBox.Action = null;
            this.evritraSupportPictureBox.Anchor = AnchorStyles.None;
            this.evritraSupportPictureBox.AnimationInterval = 25;
            this.evritraSupportPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.evritraSupportPictureBox.BadgeText = null;
            this.evritraSupportPictureBox.CurrentBadge = LttPillarButton.BadgeType.None;
            this.evritraSupportPictureBox.CurrentStep = 0;
            this.evritraSupportPictureBox.Cursor = Cursors.Hand;
            this.evritraSupportPictureBox.Image = null;
            this.evritraSupportPictureBox.Location = new System.Drawing.Point(640, 12);
            this.evritraSupportPictureBox.Margin = new Padding(0);
            this.evritraSupportPictureBox.Name = "evritraSupportPictureBox";
            this.evritraSupportPictureBox.PercentageFinal = 100D;
            this.evritraSupportPictureBox.PercentageInitial = 80D;
            this.evritraSupportPictureBox.PictureAlignment = PictureAlignments.Center;
            this.evritraSupportPictureBox.Selected = false;
            this.evritraSupportPictureBox.SelectedImage = null;
            this.evritraSupportPictureBox.Size = new System.Drawing.Size(160, 160);
            this.evritraSupportPictureBox.SmallButtonImage = null;
            this.evritraSupportPictureBox.SmallButtonMode = false;
            this.evritraSupportPictureBox.TabIndex = 4;
            this.evritraSupportPictureBox.Text = "dynamicPictureBox5";
            this.evritraSupportPictureBox.TimeToFinishAnimation = 0.1D;
            this.evritraSupportPictureBox.ToolTipText = "";
            // 
            // LttLiteLinkPanel
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.doubleBufferedTableLayoutPanel1);
            this.Name = "LttLiteLinkPanel";
            this.Size = new System.Drawing.Size(800, 184);
            this.doubleBufferedTableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
