/*
 * Builds the top header of a borderless main window: a cyclic slider of six navigation icons,
 * settings and help buttons, and minimize and close picture boxes. The constructor loads images
 * and theme settings, subscribes to health and security colour changes, adds the icons in a fixed
 * order and registers for scriptlet-loading completion and page-action events. Icon clicks are
 * wired only once all scriptlets have loaded, and each click runs the action stored in that icon's
 * Tag. Every executed page action then sets the slider and settings enabled state and selects the
 * matching icon. Mouse and window-button events are passed on to the hosting BorderlessWindow.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using meldanix.controllers;
using formsview.controllers.actions.pagenav;
using meldanix.controllers.actions.utility;
using meldanix.models.properties;
using meldanix.models.interfaces;
using meldanix.models.scriptlet;
using meldanix.views.custom.controls.iconslider;
using meldanix.views.custom.controls.systemtools;
using formsview.views.windows.main;
using meldanix.models.alerts;
using meldanix.views.custom.controls;
using meldanix.views.helpers;
using meldanix.views.panels;
using formsview.views.contextmenu;
using meldanix.helpers.externalinterfaces;
using PelviMex.Actions;
using PelviMex.AddOn;
using PelviMex.Core.Utilities.PerformanceLogger;
using PelviMex.Core.Utilities;

namespace formsview.views.headers.systemtools
{
    internal class SystemToolsHeader : ElementPanel
    {
        /// <summary>
        /// One logger is shared by all instances; it records constructor failures and
        /// scriptlet-loading callbacks.
        /// </summary>
        private static MeldanixLog LOG = MeldanixLog.GetLogger(typeof(SystemToolsHeader));
        /// <summary>
        /// Created once per header; the strip it returns is shown below the help button on each
        /// click.
        /// </summary>
        private readonly HelpContextMenu helpMenu = new HelpContextMenu();
        /// <summary>
        /// These window-button images are fetched once in the constructor; AssignImages puts the
        /// minimize and close images on their picture boxes.
        /// </summary>
        private Image minimizeImage;
        private Image maximizeImage;
        private Image closeImage;
        private Image restoreImage;

        /// <summary>
        /// Owns the two table panels created with it in InitializeComponent, and Dispose releases
        /// them through it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DoubleBufferedTableLayoutPanel doubleBufferedTableLayoutPanel1;
        private DoubleBufferedTableLayoutPanel doubleBufferedTableLayoutPanel2;
        private DynamicPictureBox minimizeButton;
        private DynamicPictureBox closeButton;
        /// <summary>
        /// SlidingIcons keeps insertion order, and the colour handlers reach the health and
        /// security icons by position.
        /// </summary>
        private CyclicIconSliderControl iconSliderControl1;
        private CustomTitle customTitle1;
        private SmartButton settings;
        private SmartButton help;

        public SystemToolsHeader()
            : base()
        {
            // Must run first, because every later step uses controls created there.
            InitializeComponent();

            // Any exception in the setup below is logged at Info and swallowed. Construction still
            // succeeds, but steps after the failing one, such as adding icons or registering
            // handlers, do not happen.
            try
            {
                minimizeImage = (Image)ImageManagerFactory.GetImage("minimize_button");
                maximizeImage = (Image)ImageManagerFactory.GetImage("maximize_button");
                closeImage = (Image)ImageManagerFactory.GetImage("close_button");
                restoreImage = (Image)ImageManagerFactory.GetImage("restore_button");

                // With UserPaint and AllPaintingInWmPaint, the control paints itself and skips the
                // separate background-erase pass, which reduces flicker.
                this.SetStyle(ControlStyles.UserPaint |
                    ControlStyles.AllPaintingInWmPaint, true);

                // Depends on the images loaded just above; called earlier, it would assign nulls.
                AssignImages();

                //Register for when the main control changes all of the results.
                AlertsCache.Instance.mgrScriptCategoryResults.RegisterScriptletChangeForCategory(
                    Category.HealthActionItem,
                    new ScriptletCategoryResultManager.OnScripletChange(UpdateHealthButtonImage));

                // UpdateHealthButtonImage and UpdateSecurityButtonImage use SlidingIcons[2] and
                // [3], so Home and Utilities must stay ahead of System Health and System Security
                // in the order below.
                AlertsCache.Instance.mgrScriptCategoryResults.RegisterScriptletChangeForCategory(
                    Category.SecurityActionItem,
                    new ScriptletCategoryResultManager.OnScripletChange(UpdateSecurityButtonImage));


                // setup size and text of setting and help button
                this.BackColor = Color.Transparent;
                // Both buttons get the same background, picked by theme: the Dark theme gets
                // button_top and every other theme gets button_top_ice. The text colour below
                // follows the same test.
                settings.Image = help.Image = AppSetting.PAGE_THEME.EnumValue<Theme>() == Theme.Dark ? ImageManagerFactory.GetImage("systemtools\\button_top") : ImageManagerFactory.GetImage("systemtools\\button_top_ice");
                settings.Cursor = help.Cursor = Cursors.Hand;
                settings.ForeColor = help.ForeColor = AppSetting.PAGE_THEME.EnumValue<Theme>() == Theme.Dark ? Color.White : Color.Black;
                settings.Text = MeldanixLocalization.GetString("Systemtoolsheader.label.settings");
                help.Text = MeldanixLocalization.GetString("Systemtoolsheader.label.help");

                // The navigation switch affects only the settings button; help stays enabled.
                MainController.Instance.OnEnableNavigation += delegate(bool enabled)
                {
                    settings.Enabled = enabled;
                };

                //Set up sliding icons
                var slidingIcon = new CyclicSlidingIcon();
                // Title holds the localized caption, while HeaderString stays a fixed English
                // value, the same kind of string ActionManager_OnPageActionExecuted passes to
                // SetSelectedIcon.
                slidingIcon.HeaderString = "Home";
                slidingIcon.GreenImage = ImageManagerFactory.GetImage("systemtools\\nav_icon_home");
                slidingIcon.GrayImage = ImageManagerFactory.GetImage("systemtools\\nav_icon_home_gray");
                slidingIcon.GreenHoverImage = ImageManagerFactory.GetImage("systemtools\\nav_icon_home_hover");
                // Every icon starts Gray; only the health and security icons change colour later,
                // through the category handlers.
                slidingIcon.Color = ScriptletCategoryResultManager.ScriptletCategoryColor.Gray;
                slidingIcon.Title = MeldanixLocalization.GetString("Systemtoolsheader.label.home");
                // OnHeaderIconClicked executes the Tag as an action. Home, System Health and
                // System Security wrap their page in a LaunchButtonAction whose callback disables
                // the slider. Utilities, Diagnostics and Support store the page action directly.
                slidingIcon.Tag = new LaunchButtonAction(new ShowHomePage(), delegate()
                                                                             {
                                                                                 iconSliderControl1.Enabled = false;
                                                                             });
                iconSliderControl1.AddSlidingIcon(slidingIcon);

                slidingIcon = new CyclicSlidingIcon();
                slidingIcon.HeaderString = "Utilities";
                slidingIcon.GreenImage = ImageManagerFactory.GetImage("systemtools\\nav_icon_tools");
                slidingIcon.GrayImage = ImageManagerFactory.GetImage("systemtools\\nav_icon_tools_gray");
                slidingIcon.GreenHoverImage = ImageManagerFactory.GetImage("systemtools\\nav_icon_tools_hover");
                slidingIcon.Color = ScriptletCategoryResultManager.ScriptletCategoryColor.Gray;
                slidingIcon.Title = MeldanixLocalization.GetString("Systemtoolsheader.label.utilities");
                slidingIcon.Tag = new ShowUtilitiesPage();
                iconSliderControl1.AddSlidingIcon(slidingIcon);

                // Health and security carry red and yellow images and hover variants, so their
                // icon can reflect the category colour.
                slidingIcon = new CyclicSlidingIcon();
                slidingIcon.HeaderString = "System Health";
                slidingIcon.GreenImage = ImageManagerFactory.GetImage("systemtools\\nav_icon_health_green");
                slidingIcon.RedImage = ImageManagerFactory.GetImage("systemtools\\nav_icon_health_red");
                slidingIcon.YellowImage = ImageManagerFactory.GetImage("systemtools\\nav_icon_health_yellow");
                slidingIcon.GrayImage = ImageManagerFactory.GetImage("systemtools\\nav_icon_health_gray");
                slidingIcon.GreenHoverImage = ImageManagerFactory.GetImage("systemtools\\nav_icon_health_green_hover");
                slidingIcon.RedHoverImage = ImageManagerFactory.GetImage("systemtools\\nav_icon_health_red_hover");
                slidingIcon.YellowHoverImage = ImageManagerFactory.GetImage("systemtools\\nav_icon_health_yellow_hover");
                slidingIcon.Color = ScriptletCategoryResultManager.ScriptletCategoryColor.Gray;
                slidingIcon.Title = MeldanixLocalization.GetString("Homebutton.systemhealth.title");
                slidingIcon.Tag = new LaunchButtonAction(new ShowSystemHealthPage(), delegate()
                                                                                   {
                                                                                       iconSliderControl1.Enabled = false;
                                                                                   });
                // Must stay the third icon (index 2) for UpdateHealthButtonImage.
                iconSliderControl1.AddSlidingIcon(slidingIcon);

                slidingIcon = new CyclicSlidingIcon();
                slidingIcon.HeaderString = "System Security";
                slidingIcon.GreenImage = ImageManagerFactory.GetImage("systemtools\\nav_icon_security_green");
                slidingIcon.RedImage = ImageManagerFactory.GetImage("systemtools\\nav_icon_security_red");
                slidingIcon.YellowImage = ImageManagerFactory.GetImage("systemtools\\nav_icon_security_yellow");
                slidingIcon.GrayImage = ImageManagerFactory.GetImage("systemtools\\nav_icon_security_gray");
                slidingIcon.GreenHoverImage = ImageManagerFactory.GetImage("systemtools\\nav_icon_security_green_hover");
                slidingIcon.RedHoverImage = ImageManagerFactory.GetImage("systemtools\\nav_icon_security_red_hover");
                slidingIcon.YellowHoverImage = ImageManagerFactory.GetImage("systemtools\\nav_icon_security_yellow_hover");
                slidingIcon.Color = ScriptletCategoryResultManager.ScriptletCategoryColor.Gray;
                slidingIcon.Title = MeldanixLocalization.GetString("Homebutton.systemsecurity.title");
                slidingIcon.Tag = new LaunchButtonAction(new ShowSystemSecurityPage(),
                                                         delegate
                                                         {
                                                             iconSliderControl1.Enabled = false;
                                                         }
                    );
                // Must stay the fourth icon (index 3) for UpdateSecurityButtonImage.
                iconSliderControl1.AddSlidingIcon(slidingIcon);

                slidingIcon = new CyclicSlidingIcon();
                slidingIcon.HeaderString = "Diagnostics";
                slidingIcon.GreenImage = ImageManagerFactory.GetImage("systemtools\\nav_icon_diagnostics");
                slidingIcon.GrayImage = ImageManagerFactory.GetImage("systemtools\\nav_icon_diagnostics_gray");
                slidingIcon.GreenHoverImage = ImageManagerFactory.GetImage("systemtools\\nav_icon_diagnostics_hover");
                slidingIcon.Color = ScriptletCategoryResultManager.ScriptletCategoryColor.Gray;
                slidingIcon.Title = MeldanixLocalization.GetString("Homebutton.diagntools.title");
                slidingIcon.Tag = new ShowDiagnosticPage();
                iconSliderControl1.AddSlidingIcon(slidingIcon);

                slidingIcon = new CyclicSlidingIcon();
                slidingIcon.HeaderString = "Support";
                slidingIcon.GreenImage = ImageManagerFactory.GetImage("systemtools\\nav_icon_support");
                slidingIcon.GrayImage = ImageManagerFactory.GetImage("systemtools\\nav_icon_support_gray");
                slidingIcon.GreenHoverImage = ImageManagerFactory.GetImage("systemtools\\nav_icon_support_hover");
                slidingIcon.Color = ScriptletCategoryResultManager.ScriptletCategoryColor.Gray;
                slidingIcon.Title = MeldanixLocalization.GetString("support");
                slidingIcon.Tag = new ShowSupportPage();
                iconSliderControl1.AddSlidingIcon(slidingIcon);

                // Set after all six icons are added; it replaces the designer value of 0.
                iconSliderControl1.DisplaySize = 5;

                // The key "SystemToolsHeader" identifies this subscriber. The callback wires icon
                // clicks, so icons cannot be clicked before loading completes.
                MainController.Instance.RegisterAllScriptletLoadingComplete("SystemToolsHeader", OnAllScriptletLoadingComplete);
                LOG.Debug("RegisterAllScriptletLoadingComplete(OnAllScriptletLoadingComplete)");
                MainController.Instance.ActionManager.OnPageActionExecuted += new EventHandler<PageActionExecutedEvtArgs>(ActionManager_OnPageActionExecuted);

                // The close button's Tag wraps an ExitAction in an element tag.
                // DerivedAddElementInfos then exposes that button through GAPIProviderHelper.
                ElementTagWithAction tg = new ElementTagWithAction(new ExitAction(true, true));
                ElementTagHelper TagHelper = new ElementTagHelper(tg);
                closeButton.Tag = TagHelper;
                ElementInfoProviderInitOnPaintEvent(this);
            }
            catch (Exception ex)
            {
                LOG.Info("Swallowed exception: " + ex);
            }
        }

        /// <summary>
        /// Only the close button is reported as an element info.
        /// </summary>
        public override void DerivedAddElementInfos()
        {
            elementContainer.AddElementInfo(GAPIProviderHelper.CreateUIElementInfo(closeButton));
        }
        
        /// <summary>
        /// Runs after each page action. During a diagnostics test run, the slider and settings are
        /// disabled. Any other page re-enables both, which undoes the disabling done by the
        /// LaunchButtonAction callbacks.
        /// </summary>
        private void ActionManager_OnPageActionExecuted(object sender, PageActionExecutedEvtArgs e)
        {
            IPageAction page = e.PageAction;

            // A page that does not implement IPageActionEx counts as not running diagnostics.
            if (page is IPageActionEx && ((IPageActionEx)page).DiagnosticsTestRun)
            {
                iconSliderControl1.Enabled = false;
                settings.Enabled = false;
            }
            else
            {
                iconSliderControl1.Enabled = true;
                settings.Enabled = true;
            }

            // The icon is selected even when the slider has just been disabled.
            iconSliderControl1.SetSelectedIcon(e.PageAction.HeaderString);
        }

        /// <summary>
        /// Only minimize and close are shown; the maximize and restore images are loaded but not
        /// assigned here.
        /// </summary>
        private void AssignImages()
        {
            this.minimizeButton.Image = minimizeImage;
            this.closeButton.Image = closeImage;
        }

        /// <summary>
        /// If the header is not hosted in a BorderlessWindow, the click does nothing.
        /// </summary>
        private void closeButton_Click(object sender, EventArgs e)
        {
            BorderlessWindow window = this.TopLevelControl as BorderlessWindow;
            if (window != null)
                window.closeButton_Click(sender, e);
        }

        private void minimizeButton_Click(object sender, EventArgs e)
        {
            BorderlessWindow window = this.TopLevelControl as BorderlessWindow;
            if (window != null)
            {
                window.minimizeButton_Click(sender, e);
            }
        }

        /// <summary>
        /// Shared by both window buttons. With PercentageInitial 80 and PercentageFinal 100, the
        /// picture grows from 80% to full size over the 0.2-second animation, and shrinks back on
        /// leave.
        /// </summary>
        private void PictureBox_Enter(object sender, EventArgs e)
        {
            DynamicPictureBox pbox = sender as DynamicPictureBox;

            if (pbox != null)
            {
                pbox.StartGrow();
            }
        }

        private void PictureBox_Leave(object sender, EventArgs e)
        {
            DynamicPictureBox pbox = sender as DynamicPictureBox;

            if (pbox != null)
            {
                pbox.StartShrink();
            }
        }

        /// <summary>
        /// These three handlers are attached to the header itself, both table panels and the title.
        /// A press on any of those surfaces reaches the window's header-panel handlers in the same
        /// way.
        /// </summary>
        private void SystemToolsHeader_MouseDown(object sender, MouseEventArgs e)
        {
            BorderlessWindow window = this.TopLevelControl as BorderlessWindow;
            if (window != null)
            {
                window.headerTablePanel_MouseDown(sender, e);
            }
        }

        private void SystemToolsHeader_MouseMove(object sender, MouseEventArgs e)
        {
            BorderlessWindow window = this.TopLevelControl as BorderlessWindow;
            if (window != null)
            {
                window.headerTablePanel_MouseMove(sender, e);
            }
        }

        private void SystemToolsHeader_MouseUp(object sender, MouseEventArgs e)
        {
            BorderlessWindow window = this.TopLevelControl as BorderlessWindow;
            if (window != null)
            {
                window.headerTablePanel_MouseUp(sender, e);
            }
        }

        /// <summary>
        /// The settings page goes through the same ActionManager, so
        /// ActionManager_OnPageActionExecuted also fires for it.
        /// </summary>
        private void settings_Click(object sender, EventArgs e)
        {
            MainController.Instance.ActionManager.Execute(new ShowApplicationSettingsPage());
        }

        /// <summary>
        /// The menu opens at the button's bottom-left corner: x is 0 and y is the button height,
        /// for example 32 for the 99×32 button.
        /// </summary>
        private void help_Click(object sender, EventArgs e)
        {
            this.helpMenu.GetHelpContextMenuStrip().Show((Control)sender, 0, ((Control)sender).Height);
        }

        /// <summary>
        /// The Tag holds either a LaunchButtonAction or a page action; if it is not an IAction, the
        /// cast gives null and null is passed to Execute.
        /// </summary>
        private void OnHeaderIconClicked(Object sender, CyclicSlidingIconEventArgs e)
        {
            CyclicSlidingIcon icon = (CyclicSlidingIcon)sender;
            MainController.Instance.ActionManager.Execute(icon.Tag as IAction);
        }

        /// <summary>
        /// Each icon first switches to its normal image. Removing the handler before adding it
        /// keeps a single subscription per icon, even if this callback runs more than once.
        /// </summary>
        private void OnAllScriptletLoadingComplete()
        {
            LOG.Debug("Called(OnAllScriptletLoadingComplete)");

            foreach(CyclicSlidingIcon icon in iconSliderControl1.SlidingIcons)
            {
                icon.LoadNormalImage();
                icon.OnSlidingIconClicked -= OnHeaderIconClicked;
                icon.OnSlidingIconClicked += OnHeaderIconClicked;
            }
        }

        /// <summary>
        /// Index 2 is the System Health icon. Invalidate repaints the slider so the new colour's
        /// image shows.
        /// </summary>
        private void UpdateHealthButtonImage(ScriptletCategoryResultManager.ScriptletCategoryColor color)
        {
            iconSliderControl1.SlidingIcons[2].Color = color;
            iconSliderControl1.Invalidate();
        }

        /// <summary>
        /// Index 3 is the System Security icon.
        /// </summary>
        private void UpdateSecurityButtonImage(ScriptletCategoryResultManager.ScriptletCategoryColor color)
        {
            iconSliderControl1.SlidingIcons[3].Color = color;
            iconSliderControl1.Invalidate();
        }

        /// <summary>
        /// Only the designer container is disposed here. The header's event subscriptions to
        /// MainController and AlertsCache are not removed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a 3×2 grid with columns at 20/60/20 percent and rows of 30 px and the
        /// remainder. At the 726 px width, the middle column is about 435 px, matching the title.
        /// The window buttons sit top-right, the slider sits bottom-centre, settings is bottom-left
        /// and help is bottom-right. The slider starts disabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.doubleBufferedTableLayoutPanel1 = new DoubleBufferedTableLayoutPanel(this.components);
            this.doubleBufferedTableLayoutPanel2 = new DoubleBufferedTableLayoutPanel(this.components);
            this.minimizeButton = new DynamicPictureBox();
            this.closeButton = new DynamicPictureBox();
            this.iconSliderControl1 = new CyclicIconSliderControl();
            this.customTitle1 = new CustomTitle();
            this.settings = new SmartButton();
            this.help = new SmartButton();
            this.doubleBufferedTableLayoutPanel1.SuspendLayout();
            this.doubleBufferedTableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // doubleBufferedTableLayoutPanel1
            // 
            this.doubleBufferedTableLayoutPanel1.ColumnCount = 3;
            this.doubleBufferedTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.doubleBufferedTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 60F));
            this.doubleBufferedTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.doubleBufferedTableLayoutPanel2, 2, 0);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.iconSliderControl1, 1, 1);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.customTitle1, 1, 0);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.settings, 0, 1);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.help, 2, 1);
            this.doubleBufferedTableLayoutPanel1.Dock = DockStyle.Fill;
            this.doubleBufferedTableLayoutPanel1.Location = new Point(0, 0);
            this.doubleBufferedTableLayoutPanel1.Margin = new Padding(0);
            this.doubleBufferedTableLayoutPanel1.Name = "doubleBufferedTableLayoutPanel1";
            this.doubleBufferedTableLayoutPanel1.RowCount = 2;
            this.doubleBufferedTableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.doubleBufferedTableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.doubleBufferedTableLayoutPanel1.Size = new Size(726, 120);
            this.doubleBufferedTableLayoutPanel1.TabIndex = 0;
            this.doubleBufferedTableLayoutPanel1.MouseMove += new MouseEventHandler(this.SystemToolsHeader_MouseMove);
            this.doubleBufferedTableLayoutPanel1.MouseDown += new MouseEventHandler(this.SystemToolsHeader_MouseDown);
            this.doubleBufferedTableLayoutPanel1.MouseUp += new MouseEventHandler(this.SystemToolsHeader_MouseUp);
            // 
            // doubleBufferedTableLayoutPanel2
            // 
            this.doubleBufferedTableLayoutPanel2.ColumnCount = 2;
            this.doubleBufferedTableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.doubleBufferedTableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            this.doubleBufferedTableLayoutPanel2.Controls.Add(this.closeButton, 1, 0);
            this.doubleBufferedTableLayoutPanel2.Controls.Add(this.minimizeButton, 0, 0);
            this.doubleBufferedTableLayoutPanel2.Dock = DockStyle.Fill;
            this.doubleBufferedTableLayoutPanel2.Location = new Point(580, 0);
            this.doubleBufferedTableLayoutPanel2.Margin = new Padding(0);
            this.doubleBufferedTableLayoutPanel2.Name = "doubleBufferedTableLayoutPanel2";
            this.doubleBufferedTableLayoutPanel2.RowCount = 1;
            this.doubleBufferedTableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.doubleBufferedTableLayoutPanel2.Size = new Size(146, 30);
            this.doubleBufferedTableLayoutPanel2.TabIndex = 0;
            this.doubleBufferedTableLayoutPanel2.MouseMove += new MouseEventHandler(this.SystemToolsHeader_MouseMove);
            this.doubleBufferedTableLayoutPanel2.MouseDown += new MouseEventHandler(this.SystemToolsHeader_MouseDown);
            this.doubleBufferedTableLayoutPanel2.MouseUp += new MouseEventHandler(this.SystemToolsHeader_MouseUp);
            // 
            // minimizeButton
            // 
            this.minimizeButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.minimizeButton.AnimationInterval = 25;
            this.minimizeButton.BackColor = Color.Transparent;
            this.minimizeButton.CurrentStep = 0;
            this.minimizeButton.Image = null;
            this.minimizeButton.Location = new Point(119, 3);
            this.minimizeButton.Name = "minimizeButton";
            this.minimizeButton.PercentageFinal = 100D;
            this.minimizeButton.PercentageInitial = 80D;
            this.minimizeButton.PictureAlignment = PictureAlignments.Center;
            this.minimizeButton.Size = new Size(9, 16);
            this.minimizeButton.TabIndex = 0;
            this.minimizeButton.Text = "dynamicPictureBox1";
            this.minimizeButton.TimeToFinishAnimation = 0.2D;
            this.minimizeButton.ToolTipText = "";
            this.minimizeButton.MouseLeave += new EventHandler(this.PictureBox_Leave);
            this.minimizeButton.Click += new EventHandler(this.minimizeButton_Click);
            this.minimizeButton.MouseEnter += new EventHandler(this.PictureBox_Enter);
            // 
            // closeButton
            // 
            this.closeButton.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            this.closeButton.AnimationInterval = 25;
            this.closeButton.BackColor = Color.Transparent;
            this.closeButton.CurrentStep = 0;
            this.closeButton.Image = null;
            this.closeButton.Location = new Point(134, 3);
            this.closeButton.Name = "closeButton";
            this.closeButton.PercentageFinal = 100D;
            this.closeButton.PercentageInitial = 80D;
            this.closeButton.PictureAlignment = PictureAlignments.Center;
            this.closeButton.Size = new Size(9, 24);
            this.closeButton.TabIndex = 2;
            this.closeButton.Text = "dynamicPictureBox3";
            this.closeButton.TimeToFinishAnimation = 0.2D;
            this.closeButton.ToolTipText = "";
            this.closeButton.MouseLeave += new EventHandler(this.PictureBox_Leave);
            this.closeButton.Click += new EventHandler(this.closeButton_Click);
            this.closeButton.MouseEnter += new EventHandler(this.PictureBox_Enter);
            // 
            // iconSliderControl1
            // 
            this.iconSliderControl1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.iconSliderControl1.BackColor = Color.Transparent;
            this.iconSliderControl1.BackDropImage = null;
            this.iconSliderControl1.DisplaySize = 0;
            this.iconSliderControl1.Enabled = false;
            this.iconSliderControl1.Location = new Point(148, 33);
            this.iconSliderControl1.Name = "iconSliderControl1";
            this.iconSliderControl1.Size = new Size(429, 84);
            this.iconSliderControl1.TabIndex = 1;
            // 
            // customTitle1
            // 
            this.customTitle1.Dock = DockStyle.Fill;
            this.customTitle1.Location = new Point(145, 0);
            this.customTitle1.Margin = new Padding(0);
            this.customTitle1.Name = "customTitle1";
            this.customTitle1.Size = new Size(435, 30);
            this.customTitle1.TabIndex = 2;
            this.customTitle1.MouseMove += new MouseEventHandler(this.SystemToolsHeader_MouseMove);
            this.customTitle1.MouseDown += new MouseEventHandler(this.SystemToolsHeader_MouseDown);
            this.customTitle1.MouseUp += new MouseEventHandler(this.SystemToolsHeader_MouseUp);
            // 
            // settings
            // 
            this.settings.ApplyDialogStyle = true;
            this.settings.BackColor = Color.Transparent;
            this.settings.FlatAppearance.BorderSize = 0;
            this.settings.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.settings.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.settings.FlatStyle = FlatStyle.Flat;
            this.settings.ForeColor = SystemColors.ControlText;
            this.settings.Location = new Point(10, 70);
            this.settings.Margin = new Padding(10, 40, 10, 10);
            this.settings.Name = "settings";
            this.settings.Size = new Size(99, 32);
            this.settings.TabIndex = 3;
            this.settings.Text = "smartButton1";
            this.settings.ToolTipText = "";
            this.settings.UseVisualStyleBackColor = false;
            this.settings.Click += new EventHandler(this.settings_Click);
            // 
            // help
            // 
            this.help.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.help.ApplyDialogStyle = true;
            this.help.BackColor = Color.Transparent;
            this.help.FlatAppearance.BorderSize = 0;
            this.help.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.help.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.help.FlatStyle = FlatStyle.Flat;
            this.help.ForeColor = SystemColors.ControlText;
            this.help.Location = new Point(617, 70);
            this.help.Margin = new Padding(10, 40, 10, 10);
            this.help.Name = "help";
            this.help.Size = new Size(99, 32);
            this.help.TabIndex = 4;
            this.help.Text = "smartButton2";
            this.help.ToolTipText = "";
            this.help.UseVisualStyleBackColor = false;
            this.help.Click += new EventHandler(this.help_Click);
            // 
            // SystemToolsHeader
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.doubleBufferedTableLayoutPanel1);
            this.ForeColor = Color.Black;
            this.Name = "SystemToolsHeader";
            this.Size = new Size(726, 120);
            this.MouseMove += new MouseEventHandler(this.SystemToolsHeader_MouseMove);
            this.MouseDown += new MouseEventHandler(this.SystemToolsHeader_MouseDown);
            this.MouseUp += new MouseEventHandler(this.SystemToolsHeader_MouseUp);
            this.doubleBufferedTableLayoutPanel1.ResumeLayout(false);
            this.doubleBufferedTableLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
