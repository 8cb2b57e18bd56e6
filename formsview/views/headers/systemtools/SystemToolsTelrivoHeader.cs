/*
 * Builds the System Tools header. The designer part lays out minimize and close buttons, a title,
 * a cyclic icon slider, and settings and help buttons, and the constructor fills these in from the
 * Image Manager, the page theme and localized strings. The slider gets five page icons whose Tag
 * holds the action to run. Clicks on the icons are hooked up only after the main controller
 * reports that all scriptlets have loaded. Alert-category callbacks recolor the health and
 * security icons, which they find by their add order. Window-button clicks and mouse input on the
 * header are handed to the hosting BorderlessWindow.
 */
using meldanix.controllers;
using meldanix.helpers.externalinterfaces;
using meldanix.models.alerts;
using meldanix.models.properties;
using meldanix.views.custom.controls;
using meldanix.views.custom.controls.iconslider;
using System;
using System.Drawing;
using System.Windows.Forms;
using formsview.controllers.actions.pagenav;
using formsview.views.windows.main;
using PelviMex.Actions;
using formsview.views.contextmenu;
using meldanix.views.custom.controls.systemtools;

namespace formsview.views.headers.systemtools
{
    /// <summary>
    /// This is the UserControl for the System Tools header.
    /// </summary>
    internal partial class SystemToolsTelrivoHeader : UserControl
    {
        /// <summary>
        /// Used only to record the exception that the constructor swallows.
        /// </summary>
        private static MeldanixLog LOG = MeldanixLog.GetLogger(typeof(SystemToolsTelrivoHeader));

        // images
        private Image minimizeImage;
        private Image maximizeImage;
        private Image closeImage;
        private Image restoreImage;

        /// <summary>
        /// One help menu per header, built here and reused every time help_Click shows it.
        /// </summary>
        private HelpContextMenu helpMenu = new HelpContextMenu();
        public SystemToolsTelrivoHeader()
        {
            // Must run first, because every step below reads or changes controls that the designer
            // creates here.
            InitializeComponent();
            // All setup sits in one try. If any step throws, the exception is logged and setup
            // stops at that point. Icons already added stay, the later ones are missing, and the
            // click hookup or page-action subscription may never be registered.
            try
            {
                // Load some images from the Image Manager.
                minimizeImage = ImageManager.GetImage("minimize_button");
                maximizeImage = ImageManager.GetImage("maximize_button");
                closeImage = ImageManager.GetImage("close_button");
                restoreImage = ImageManager.GetImage("restore_button");

                // With UserPaint and AllPaintingInWmPaint, the control draws itself and erases its
                // background inside WM_PAINT, which reduces flicker.
                SetStyle(System.Windows.Forms.ControlStyles.UserPaint | System.Windows.Forms.ControlStyles.AllPaintingInWmPaint, true);

                // Initialize the images on the window buttons.
                AssignImages();

                // The two callbacks receive the new category color and write it to SlidingIcons[2]
                // and SlidingIcons[3], so they depend on the health and security icons being added
                // third and fourth below.
                AlertsCache.Instance.mgrScriptCategoryResults.RegisterScriptletChangeForCategory(meldanix.models.scriptlet.Category.HealthActionItem, UpdateHealthButtonImage);
                AlertsCache.Instance.mgrScriptCategoryResults.RegisterScriptletChangeForCategory(meldanix.models.scriptlet.Category.SecurityActionItem, UpdateSecurityButtonImage);
  
                // Set up the settings and help buttons.
                BackColor = System.Drawing.Color.Transparent;
                // For the BLAZING theme, both buttons share the button_top image and get white
                // text (next lines). Any other theme gives the ice image and black text.
                this.settings.Image = this.help.Image = AppSetting.PAGE_THEME.EnumValue<Theme>() == Theme.BLAZING? ImageManager.GetImage("systemtools\\button_top") : ImageManager.GetImage("systemtools\\button_top_ice");
                this.settings.Cursor = this.help.Cursor = Cursors.Hand;
                this.settings.ForeColor = this.help.ForeColor = AppSetting.PAGE_THEME.EnumValue<Theme>() == Theme.BLAZING? System.Drawing.Color.White : System.Drawing.Color.Black;
                this.settings.Text = MeldanixLocalization.GetString("Systemtoolsheader.label.settings");
                this.help.Text = MeldanixLocalization.GetString("Systemtoolsheader.label.help");

                // When navigation is enabled or disabled, only the settings button follows. The
                // slider's Enabled state is set elsewhere: in ActionManager_OnPageActionExecuted
                // and in the launch callbacks below.
                MainController.Instance.OnEnableNavigation += (enabled) =>
                {
                    this.settings.Enabled = enabled;
                };

                // Initialize the button styles for the cyclic icon slider, starting
                // from the left-most button.

                CyclicSlidingIcon iconHome = new CyclicSlidingIcon();
                iconHome.GreenImage = ImageManager.GetImage("systemtools\\nav_icon_home");
                iconHome.GrayImage = ImageManager.GetImage("systemtools\\nav_icon_home_gray");
                iconHome.GreenHoverImage = ImageManager.GetImage("systemtools\\nav_icon_home_hover");
                // Every icon starts with the gray color. Only health and security have red and
                // yellow images, and their color changes later through the category callbacks.
                iconHome.Color = ScriptletCategoryResultManager.ScriptletCategoryColor.ScriptletCategoryColorGray;
                iconHome.Title = MeldanixLocalization.GetString("Systemtoolsheader.label.home");
                // Home, health and security wrap their page action in a LaunchButtonAction
                // together with a lambda that disables the slider. Utilities and diagnostics store
                // the bare page action. OnHeaderIconClicked reads Tag as IAction.
                iconHome.Tag = new LaunchButtonAction(new ShowHomePage(), () => { iconSliderControl1.Enabled = false; });
                iconSliderControl1.AddSlidingIcon(iconHome);

                CyclicSlidingIcon iconSettings = new CyclicSlidingIcon();
                iconSettings.GreenImage = ImageManager.GetImage("systemtools\\nav_icon_tools");
                iconSettings.GrayImage = ImageManager.GetImage("systemtools\\nav_icon_tools_gray");
                iconSettings.GreenHoverImage = ImageManager.GetImage("systemtools\\nav_icon_tools_hover");
                iconSettings.Color = ScriptletCategoryResultManager.ScriptletCategoryColor.ScriptletCategoryColorGray;
                iconSettings.Title = MeldanixLocalization.GetString("Systemtoolsheader.label.utilities");
                iconSettings.Tag = new ShowUtilitiesPage();
                iconSliderControl1.AddSlidingIcon(iconSettings);

                // Third icon added, so it is SlidingIcons[2], the index that
                // UpdateHealthButtonImage writes.
                CyclicSlidingIcon iconHealth = new CyclicSlidingIcon();
                iconHealth.GreenImage = ImageManager.GetImage("systemtools\\nav_icon_health_green");
                iconHealth.RedImage = ImageManager.GetImage("systemtools\\nav_icon_health_red");
                iconHealth.YellowImage = ImageManager.GetImage("systemtools\\nav_icon_health_yellow");
                iconHealth.GrayImage = ImageManager.GetImage("systemtools\\nav_icon_health_gray");
                iconHealth.GreenHoverImage = ImageManager.GetImage("systemtools\\nav_icon_health_green_hover");
                iconHealth.RedHoverImage = ImageManager.GetImage("systemtools\\nav_icon_health_red_hover");
                iconHealth.YellowHoverImage = ImageManager.GetImage("systemtools\\nav_icon_health_yellow_hover");
                iconHealth.Color = ScriptletCategoryResultManager.ScriptletCategoryColor.ScriptletCategoryColorGray;
                iconHealth.Title = MeldanixLocalization.GetString("Homebutton.systemhealth.title");
                iconHealth.Tag = new LaunchButtonAction(new ShowSystemHealthPage(), () => { iconSliderControl1.Enabled = false; });
                iconSliderControl1.AddSlidingIcon(iconHealth);

                // Fourth icon added, so it is SlidingIcons[3], the index that
                // UpdateSecurityButtonImage writes.
                CyclicSlidingIcon iconSecurity = new CyclicSlidingIcon();
                iconSecurity.GreenImage = ImageManager.GetImage("systemtools\\nav_icon_security_green");
                iconSecurity.RedImage = ImageManager.GetImage("systemtools\\nav_icon_security_red");
                iconSecurity.YellowImage = ImageManager.GetImage("systemtools\\nav_icon_security_yellow");
                iconSecurity.GrayImage = ImageManager.GetImage("systemtools\\nav_icon_security_gray");
                iconSecurity.GreenHoverImage = ImageManager.GetImage("systemtools\\nav_icon_security_green_hover");
                iconSecurity.RedHoverImage = ImageManager.GetImage("systemtools\\nav_icon_security_red_hover");
                iconSecurity.YellowHoverImage = ImageManager.GetImage("systemtools\\nav_icon_security_yellow_hover");
                iconSecurity.Color = ScriptletCategoryResultManager.ScriptletCategoryColor.ScriptletCategoryColorGray;
                iconSecurity.Title = MeldanixLocalization.GetString("Homebutton.systemsecurity.title");
                iconSecurity.Tag = new LaunchButtonAction(new ShowSystemSecurityPage(), () => { iconSliderControl1.Enabled = false; });
                iconSliderControl1.AddSlidingIcon(iconSecurity);

                CyclicSlidingIcon iconStoreCenter = new CyclicSlidingIcon();
                iconStoreCenter.GreenImage = ImageManager.GetImage("systemtools\\nav_icon_diagnostics2");
                iconStoreCenter.GrayImage = ImageManager.GetImage("systemtools\\nav_icon_diagnostics2_gray");
                iconStoreCenter.GreenHoverImage = ImageManager.GetImage("systemtools\\nav_icon_diagnostics2_hover");
                iconStoreCenter.Color = ScriptletCategoryResultManager.ScriptletCategoryColor.ScriptletCategoryColorGray;
                iconStoreCenter.Title = MeldanixLocalization.GetString("Homebutton.diagntools.title");
                iconStoreCenter.Tag = new ShowDiagnosticPage();
                iconSliderControl1.AddSlidingIcon(iconStoreCenter);                
                
                // Set after all five icons have been added. The designer leaves DisplaySize at 0.
                iconSliderControl1.DisplaySize = 5;

                // Hook up the icon click handlers once all scriptlets have loaded.
                MainController.Instance.RegisterAllScriptletLoadingComplete("SystemToolsHeader", OnAllScriptletLoadingComplete);

                // Lets every executed page action switch the slider and the settings button on or
                // off; see the handler below.
                MainController.Instance.ActionManager.OnPageActionExecuted += new EventHandler<PageActionExecutedEvtArgs>(this.ActionManager_OnPageActionExecuted);
            }
            catch (Exception e)
            {
                LOG.Info("Swallowed exception: " + e);
                e.Message.ToString();
            }
        }

        /// <summary>
        /// Loads images into pictureboxes and buttons.
        /// </summary>
        private void AssignImages()
        {
            // Only the minimize and close images are placed here, onto the two DynamicPictureBox
            // window buttons.
            this.minimizeButton.Image = minimizeImage;
            this.closeButton.Image = closeImage;
        }

        #region UI Event Handlers

        /// <summary>
        /// Only an IPageActionEx can report DiagnosticsTestRun. If it reports true, the slider and
        /// settings are disabled. Any other action, or a false flag, enables both again. For
        /// example, a diagnostics run disables them, and the next ordinary page action enables
        /// them.
        /// </summary>
        private void ActionManager_OnPageActionExecuted(object sender, PageActionExecutedEvtArgs e)
        {
            IPageAction act = e.PageAction;

            bool flag = false;

            if ((act is IPageActionEx))
                flag = (act as IPageActionEx).DiagnosticsTestRun;
            // The chained assignment sets settings.Enabled first, then gives the slider the same
            // value.
            this.iconSliderControl1.Enabled =
                (this.settings.Enabled = !flag);

        }
        /// <summary>
        /// Close is delegated to the top-level BorderlessWindow. If the header sits in any other
        /// kind of window, the click does nothing.
        /// </summary>
        private void closeButton_Click(object sender, EventArgs e)
        {
            BorderlessWindow window = TopLevelControl as BorderlessWindow;
            if (window != null)
            {
                window.closeButton_Click(sender, e);
            }
        }

        /// <summary>
        /// Same delegation as close. Nothing happens when the top-level control isn't a
        /// BorderlessWindow.
        /// </summary>
        private void minimizeButton_Click(object sender, EventArgs e)
        {
            BorderlessWindow window = TopLevelControl as BorderlessWindow;
            if (window != null)
            {
                window.minimizeButton_Click(sender, e);
            }
        }

        /// <summary>
        /// Shared by the minimize and close buttons: mouse enter starts the grow animation. The
        /// as-cast skips any sender that isn't a DynamicPictureBox.
        /// </summary>
        private void PictureBox_Enter(object sender, EventArgs e)
        {
            DynamicPictureBox box = sender as DynamicPictureBox;
            if (box != null)
            {
                box.StartGrow();
            }

        }

        /// <summary>
        /// Mouse leave starts the matching shrink animation on the same button.
        /// </summary>
        private void PictureBox_Leave(object sender, EventArgs e)
        {
            DynamicPictureBox box = sender as DynamicPictureBox;
            if (box != null)
            {
                box.StartShrink();
            }
        }

        /// <summary>
        /// The header itself, the outer and right-hand panels and the title all route mouse down,
        /// move and up to the window's header-panel handlers, so these areas act like that panel.
        /// </summary>
        private void SystemToolsHeader_MouseDown(object sender, MouseEventArgs e)
        {
            BorderlessWindow window = TopLevelControl as BorderlessWindow;
            if (window != null)
            {
                window.headerTablePanel_MouseDown(sender, e);
            }
        }

        private void SystemToolsHeader_MouseMove(object sender, MouseEventArgs e)
        {
            BorderlessWindow window = TopLevelControl as BorderlessWindow;
            if (window != null)
            {
                window.headerTablePanel_MouseMove(sender, e);
            }
        }

        private void SystemToolsHeader_MouseUp(object sender, MouseEventArgs e)
        {
            BorderlessWindow window = TopLevelControl as BorderlessWindow;
            if (window != null)
            {
                window.headerTablePanel_MouseUp(sender, e);
            }
        }

        /// <summary>
        /// Runs through the ActionManager like the icon actions, so the page action is also
        /// reported to ActionManager_OnPageActionExecuted.
        /// </summary>
        private void settings_Click(object sender, EventArgs e)
        {
            // launch the settings page
            MainController.Instance.ActionManager.Execute(new ShowApplicationSettingsPage());
        }
        
        /// <summary>
        /// Offset (0, Height) is relative to the clicked button, so the menu's top-left corner
        /// lands at the button's bottom-left.
        /// </summary>
        private void help_Click(object sender, EventArgs e)
        {
            // show the help menu below the button
            this.helpMenu.GetHelpContextMenuStrip().Show((Control)sender, 0, ((Control)sender).Height);
        }

        /// <summary>
        /// Tag is read with an as-cast, so an icon whose Tag isn't an IAction passes null to
        /// Execute.
        /// </summary>
        private void OnHeaderIconClicked(object sender, CyclicSlidingIconEventArgs e)
        {
            CyclicSlidingIcon icon = (CyclicSlidingIcon)sender;
            MainController.Instance.ActionManager.Execute(icon.Tag as IAction);
        }

        /// <summary>
        /// Runs when the main controller reports that all scriptlets have loaded (registered in the
        /// constructor). Each icon switches to its normal image. Removing the handler before adding
        /// it means that, if this runs more than once, each icon still holds a single click
        /// handler, because removing a handler that isn't attached does nothing.
        /// </summary>
        private void OnAllScriptletLoadingComplete() {
            foreach (CyclicSlidingIcon icon in iconSliderControl1.SlidingIcons) {
                icon.LoadNormalImage();
                icon.OnSlidingIconClicked -= new CyclicSlidingIconClicked(OnHeaderIconClicked);
                icon.OnSlidingIconClicked += new CyclicSlidingIconClicked(OnHeaderIconClicked);
            }
        }

        /// <summary>
        /// Receives the health category color. Invalidate makes the slider repaint so the new color
        /// shows.
        /// </summary>
        private void UpdateHealthButtonImage(ScriptletCategoryResultManager.ScriptletCategoryColor color) {
            this.iconSliderControl1.SlidingIcons[2].Color = color;
            iconSliderControl1.Invalidate();
        }

        /// <summary>
        /// Same as the health update, but for the security icon at index 3.
        /// </summary>
        private void UpdateSecurityButtonImage(ScriptletCategoryResultManager.ScriptletCategoryColor color) {

            this.iconSliderControl1.SlidingIcons[3].Color = color;
            iconSliderControl1.Invalidate();
        }
        #endregion
    }
}
