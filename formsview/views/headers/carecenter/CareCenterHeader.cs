/*
 * Builds a black header strip holding a title, a home icon, a link back to the welcome page, a
 * refresh icon and a help icon, and keeps them in step with page navigation. The constructor
 * subscribes to the shared action manager's page-action event, and Dispose unsubscribes. Each
 * executed page action toggles the home controls, switches the title and enables or disables
 * refresh. The home and refresh controls send actions back through the same manager, while the
 * help icon opens a context menu. The help icon's image changes with hover, press and focus.
 */
using System.Windows.Forms;
using formsview.views.contextmenu;

namespace formsview.views.headers.carecenter
{
    internal partial class CareCenterHeader : UserControl
    {
        /// <summary>
        /// Created once per header and reused by both the mouse-click and Enter-key paths that open
        /// the help menu.
        /// </summary>
        private readonly HelpContextMenu helpMenu = new HelpContextMenu();

        public CareCenterHeader()
        {
            InitializeComponent();

            // Runtime values here replace the designer defaults, for example the placeholder title
            // text, the 25 animation interval and Middle alignment.
            titleLabel.Text = meldanix.models.properties.MeldanixLocalization.GetString("welcome.header");
            titleLabel.SmartColor = System.Drawing.Color.White;
            
            homePictureBox.Image = meldanix.models.properties.ImageManager.GetImage32("home");
            homePictureBox.PictureAlignment = meldanix.views.custom.controls.PictureAlignments.Right;
            homePictureBox.AnimationInterval = 40;
            homePictureBox.Cursor = Cursors.Hand;
            BackColor = System.Drawing.Color.Black;

            // The action manager belongs to a singleton that outlives this control, so the handler
            // must be removed in Dispose or the publisher keeps this header alive and keeps
            // calling it.
            meldanix.controllers.MainController.Instance.ActionManager.OnPageActionExecuted += ActionManager_OnPageActionExecuted;

            helpPictureBox.Image = meldanix.models.properties.ImageManager.GetImage("CareCenter\\Help\\HelpAct");
            helpPictureBox.Cursor = Cursors.Hand;
            helpPictureBox.ToolTipText = meldanix.models.properties.MeldanixLocalization.GetString("Help.tooltip");

            refreshPictureBox.Image = meldanix.models.properties.ImageManager.GetImage("CareCenter\\refresh");
            refreshPictureBox.Cursor = Cursors.Hand;
            refreshPictureBox.ToolTipText = meldanix.models.properties.MeldanixLocalization.GetString("CUIWindow.refreshToolTip");
            // Read once at construction, so a later change to the setting does not show or hide
            // the button.
            refreshPictureBox.Visible = meldanix.models.properties.AppSetting.REFRESH_BUTTON_VISIBLE.BoolValue;

            titleLabel.SmartFont = new meldanix.views.custom.utilities.SmartFont(meldanix.views.custom.utilities.SmartFontSize.Large, meldanix.views.custom.utilities.SmartFontStyle.Bold);
        }

        private void ActionManager_OnPageActionExecuted(object source, meldanix.controllers.PageActionExecutedEvtArgs args)
        {
            // Only ShowHomePage hides the home icon and link and restores the welcome title. Any
            // other page action shows them and uses the generic title.
            if (args.PageAction is controllers.actions.pagenav.ShowHomePage)
            {
                homePictureBox.Visible = false;
                returnToWelcomeLink.Visible = false;
                titleLabel.Text = meldanix.models.properties.MeldanixLocalization.GetString("welcome.header");
            }
            else
            {
                homePictureBox.Visible = true;
                returnToWelcomeLink.Visible = true;
                titleLabel.Text = meldanix.models.properties.MeldanixLocalization.GetString("title");
            }
            
            // When focus moves to the help icon, its Enter handler runs and swaps in the focus
            // image.
            helpPictureBox.Focus();
            var pageAction = args.PageAction;
            // Refresh is disabled only for an extended page action flagged as a diagnostics run.
            // Every other action re-enables it, so the state never persists past the next action.
            if (pageAction is PelviMex.Actions.IPageActionEx && (pageAction as PelviMex.Actions.IPageActionEx).DiagnosticsTestRun)
            {
                refreshPictureBox.Enabled = false;
            }
            else
            {
                refreshPictureBox.Enabled = true;
            }
        }

        private void returnToWelcomeLink_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // Executes the same action as the home icon, and the manager's executed event then
            // reaches the handler above.
            meldanix.controllers.MainController.Instance.ActionManager.Execute(new controllers.actions.pagenav.ShowHomePage());
        }

        private void homePictureBox_Click(object sender, System.EventArgs e)
        {
            meldanix.controllers.MainController.Instance.ActionManager.Execute(new controllers.actions.pagenav.ShowHomePage());
        }

        private void homePictureBox_MouseEnter(object sender, System.EventArgs e)
        {
            homePictureBox.StartGrow();
        }

        private void homePictureBox_MouseLeave(object sender, System.EventArgs e)
        {
            homePictureBox.StartShrink();
        }

        private void helpPictureBox_MouseEnter(object sender, System.EventArgs e)
        {            
            // The help icon has four images: HelpAct at rest, HelpRollo on hover, HelpClick while
            // pressed and HelpFocus when focused. Mouse-up, mouse-leave and focus-leave all return
            // it to HelpAct.
            helpPictureBox.Image = meldanix.models.properties.ImageManager.GetImage("CareCenter\\Help\\HelpRollo");
        }

        private void helpPictureBox_MouseLeave(object sender, System.EventArgs e)
        {
            helpPictureBox.Image = meldanix.models.properties.ImageManager.GetImage("CareCenter\\Help\\HelpAct");
        }

        private void helpPictureBox_MouseClick(object sender, MouseEventArgs e)
        {
            // Offset (0, Height) is in the sender's coordinates, so the menu opens just below the
            // icon's lower-left corner.
            helpMenu.GetHelpContextMenuStrip().Show((Control)sender, 0, ((Control)sender).Height);
        }

        private void helpPictureBox_MouseDown(object sender, MouseEventArgs e)
        {
            helpPictureBox.Image = meldanix.models.properties.ImageManager.GetImage("CareCenter\\Help\\HelpClick");
        }

        private void helpPictureBox_MouseUp(object sender, MouseEventArgs e)
        {
            helpPictureBox.Image = meldanix.models.properties.ImageManager.GetImage("CareCenter\\Help\\HelpAct");
        }

        private void helpPictureBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter is the keyboard counterpart of the click. Marking it handled stops further
            // processing of the key.
            if (e.KeyCode.Equals(Keys.Enter))
            {
                e.Handled = true;
                helpMenu.GetHelpContextMenuStrip().Show((Control)sender, 0, ((Control)sender).Height);
            }
        }

        private void helpPictureBox_FocusEnter(object sender, System.EventArgs e)
        {
            helpPictureBox.Image = meldanix.models.properties.ImageManager.GetImage("CareCenter\\Help\\HelpFocus");
        }

        private void helpPictureBox_FocusLeave(object sender, System.EventArgs e)
        {
            helpPictureBox.Image = meldanix.models.properties.ImageManager.GetImage("CareCenter\\Help\\HelpAct");
        }

        private void refreshPictureBox_MouseClick(object sender, MouseEventArgs e)
        {
            // Both refresh paths build the same action with both arguments true.
            bool customTest = true;
            meldanix.controllers.MainController.Instance.ActionManager.Execute(new meldanix.controllers.actions.utility.EnumerateHardwareAction(true, customTest));
        }

        private void refreshPictureBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode.Equals(Keys.Enter))
            {
                e.Handled = true;
                bool customTest = true;
                meldanix.controllers.MainController.Instance.ActionManager.Execute(new meldanix.controllers.actions.utility.EnumerateHardwareAction(true, customTest));
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // This runs whether or not disposing is true, so the singleton drops its reference
            // even on the finalizer path.
            meldanix.controllers.MainController.Instance.ActionManager.OnPageActionExecuted -= ActionManager_OnPageActionExecuted;
            base.Dispose(disposing);
        }
    }
}
