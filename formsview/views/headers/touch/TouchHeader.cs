/*
 * Builds a black touch-screen header with a title label and seven large buttons, and keeps their
 * state in step with page navigation. Most buttons carry an action object in their Tag, which a
 * shared click handler passes to the main controller's action manager; back and help have their
 * own handlers. The constructor subscribes two handlers to the action manager's page-executed
 * event. One sets which buttons are enabled from page history and diagnostics runs; the other
 * starts an alerts-button blink when the home page is shown. A lazily created Windows Forms timer
 * drives the blink by toggling the button's hover look.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using PelviMex.Actions;

using meldanix.controllers;
using meldanix.controllers.actions.utility;
using meldanix.helpers.externalinterfaces;
using meldanix.models.alerts;
using meldanix.models.properties;

using formsview.controllers.actions.pagenav;
using formsview.views.contextmenu;

namespace formsview.views.headers.touch
{
    internal class TouchHeader : UserControl
    {
        /// <summary>
        /// Created on the first blink request and reused afterwards; null means no blink has
        /// started yet.
        /// </summary>
        private Timer alertButtonBlinkerTimer = null;
        /// <summary>
        /// Tick limit for one blink run, set to 24 when the timer is created.
        /// </summary>
        private int alertBlinkTimes;
        /// <summary>
        /// Ticks counted in the current run; reset to zero at each start.
        /// </summary>
        private int alertBlinkCounter;
        private System.ComponentModel.IContainer components = null;
        private meldanix.views.custom.controls.SmartLabel titleLabel;
        private meldanix.views.custom.controls.GlossyButton alertsButton;
        private meldanix.views.custom.controls.GlossyButton refreshButton;
        private meldanix.views.custom.controls.GlossyButton helpButton;
        private meldanix.views.custom.controls.GlossyButton sysinfoButton;
        private meldanix.views.custom.controls.GlossyButton homeButton;
        private meldanix.views.custom.controls.GlossyButton backButton;
        private meldanix.views.custom.controls.GlossyButton settingsButton;
        private TableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// Built once with the control and shown from helpButton_Click.
        /// </summary>
        HelpContextMenu helpMenu = new HelpContextMenu();

        public TouchHeader()
        {
            InitializeComponent();

            // This handler sets the enabled state of the buttons on each page action.
            MainController.Instance.ActionManager.OnPageActionExecuted += new EventHandler<PageActionExecutedEvtArgs>(OnPageActionExecuted);
            titleLabel.SmartFont = new meldanix.views.custom.utilities.SmartFont(meldanix.views.custom.utilities.SmartFontSize.LARGE);
            titleLabel.Text = MeldanixLocalization.GetString("shortTitle");
            alertsButton.Image = ImageManager.GetImage32("alert_2");
            // HandleButtonAction executes these Tag objects, so each button wired to it needs an
            // IAction here.
            alertsButton.Tag = new ShowAlertsPage();
            alertsButton.ToolTipText = MeldanixLocalization.GetString("DeviceAlertsPage.title.description");
            refreshButton.Image = ImageManager.GetImage32("refresh");
            bool bFullEnum = true;
            refreshButton.Tag = new EnumerateHardwareAction(true, bFullEnum);
            refreshButton.ToolTipText = MeldanixLocalization.GetString("CUIWindow.refreshToolTip");
            homeButton.Image = ImageManager.GetImage32("home");
            homeButton.Tag = new ShowHomePage();
            homeButton.ToolTipText = MeldanixLocalization.GetString("CUIWindow.homeToolTip");
            helpButton.Image = ImageManager.GetImage32("help");
            helpButton.Tag = new ShowHelpWindow();
            helpButton.ToolTipText = MeldanixLocalization.GetString("HelpWindow.title");
            sysinfoButton.Image = ImageManager.GetImage32("system_information_2");
            sysinfoButton.Tag = new ShowSystemInformationPage();
            sysinfoButton.ToolTipText = MeldanixLocalization.GetString("CUIWindow.sysinfoToolTip");
            settingsButton.Image = ImageManager.GetImage32("change_options");
            settingsButton.Tag = new ShowApplicationSettingsPage();
            settingsButton.ToolTipText = MeldanixLocalization.GetString("CUIWindow.maintenanceToolTip");
            backButton.Image = ImageManager.GetImage32("arrow_left");
            backButton.ToolTipText = MeldanixLocalization.GetString("CUIWindow.backToolTipText");

            // A second subscriber to the same event, used only to trigger the alert blink.
            MainController.Instance.ActionManager.OnPageActionExecuted += new EventHandler<PageActionExecutedEvtArgs>(ActionManager_OnPageActionExecuted);
        }

        /// <summary>
        /// Only home-page actions matter here; every other page action is ignored.
        /// </summary>
        void ActionManager_OnPageActionExecuted(object sender, PageActionExecutedEvtArgs e)
        {
            if (e.PageAction is ShowHomePage)
            {
                BlinkAlertsButton();
            }
        }

        /// <summary>
        /// Returns early when the alert list is empty or every alert has been viewed, so the button
        /// blinks only for unseen alerts. If the homepage animation setting is off, nothing
        /// happens. A call during a running blink stops the timer and resets the counter, so the
        /// run starts over rather than stacking.
        /// </summary>
        private void BlinkAlertsButton()
        {
            int iUnviewedAlertCount = 0;
            List<IAlert> currentAlerts = AlertsCache.Instance.Alerts;
            foreach (IAlert alert in currentAlerts)
            {
                if (!alert.Viewed)
                {
                    iUnviewedAlertCount++;
                }
            }
            if (iUnviewedAlertCount == 0)
            {
                // No need to blink
                return;
            }

            if (AppSetting.ALERT_HOMEPAGE_ANIMATION_ENABLED.BoolValue)
            {
                if (alertButtonBlinkerTimer == null)
                {
                    alertButtonBlinkerTimer = new System.Windows.Forms.Timer();
                    // Each tick toggles the look once, every 400 ms.
                    alertButtonBlinkerTimer.Interval = 400;
                    alertBlinkTimes = 24;
                    alertBlinkCounter = 0;
                    alertButtonBlinkerTimer.Tick += new EventHandler(alertButtonBlinkerTimer_Tick);
                }
                else
                {
                    alertButtonBlinkerTimer.Stop();
                    alertBlinkCounter = 0;
                }
                alertButtonBlinkerTimer.Start();
            }
        }

        /// <summary>
        /// Each tick flips the hover look and repaints. The stop test is strict: with
        /// alertBlinkTimes at 24 the timer stops on the 25th tick, when the counter reaches 25.
        /// That is about 25 × 400 ms = 10 s, and the button is left unhovered.
        /// </summary>
        private void alertButtonBlinkerTimer_Tick(object sender, EventArgs e)
        {
            alertsButton.IsHovered = !alertsButton.IsHovered;
            alertsButton.Invalidate();
            alertBlinkCounter++;
            if (alertBlinkTimes < alertBlinkCounter)
            {
                alertsButton.IsHovered = false;
                alertButtonBlinkerTimer.Stop();
            }
        }

        /// <summary>
        /// Shared click handler for the buttons whose Tag holds an IAction.
        /// </summary>
        private void HandleButtonAction(object sender, EventArgs e)
        {
            IAction action = (IAction)(sender as Control).Tag;
            MainController.Instance.ActionManager.Execute(action);
        }

        /// <summary>
        /// Goes back through page history rather than through an action in the Tag.
        /// </summary>
        private void backButton_Click(object sender, EventArgs e)
        {
            MainController.Instance.ActionManager.PageHistory.GotoPreviousPage();
        }

        internal void OnPageActionExecuted(object source, PageActionExecutedEvtArgs args)
        {
            // Back is enabled only when there is a page to return to; a count of 1 means only the
            // current page.
            backButton.Enabled = (MainController.Instance.ActionManager.PageHistory.Count > 1);

            //When the diagnostics test is running disable all navigation, enable after complete or cancel
            var currentPage = args.PageAction;
            // The argument is false only when the page action implements IPageActionEx and reports
            // a diagnostics test run; any other action enables the buttons.
            DisableControlsForTest(currentPage is IPageActionEx ? !(currentPage as IPageActionEx).DiagnosticsTestRun : true);
        }
        /// <summary>
        /// Sets all seven buttons, backButton included, so its value for backButton replaces the
        /// history-based one set just before.
        /// </summary>
        private void DisableControlsForTest(bool bEnable)
        {
            helpButton.Enabled = bEnable;
            sysinfoButton.Enabled = bEnable;
            refreshButton.Enabled = bEnable;
            backButton.Enabled = bEnable;
            alertsButton.Enabled = bEnable;
            homeButton.Enabled = bEnable;
            settingsButton.Enabled = bEnable;
        }
        private void helpButton_Click(object sender, EventArgs e)
        {
            // Opens the menu just under the button's bottom-left corner.
            helpMenu.GetHelpContextMenuStrip().Show(sender as Button, 0, (sender as Button).Height);
        }

        /// <summary>
        /// Hovering during a blink ends it early and leaves the button shown as hovered.
        /// </summary>
        private void alertsButton_MouseEnter(object sender, EventArgs e)
        {
            if (alertButtonBlinkerTimer != null && alertButtonBlinkerTimer.Enabled)
            {
                alertButtonBlinkerTimer.Stop();
                alertsButton.IsHovered = true;
            }
        }

        /// <summary>
        /// Releases the designer components and removes the page-action handler.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            MainController.Instance.ActionManager.OnPageActionExecuted -= new EventHandler<PageActionExecutedEvtArgs>(OnPageActionExecuted);

            base.Dispose(disposing);
        }

        /// <summary>
        /// Column 1 takes all spare width, which pushes the five top buttons in columns 2–6 to the
        /// right. The title spans columns 0–1 in row 0, and home and back sit in row 1 beneath it.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.titleLabel = new meldanix.views.custom.controls.SmartLabel();
            this.settingsButton = new meldanix.views.custom.controls.GlossyButton();
            this.sysinfoButton = new meldanix.views.custom.controls.GlossyButton();
            this.alertsButton = new meldanix.views.custom.controls.GlossyButton();
            this.helpButton = new meldanix.views.custom.controls.GlossyButton();
            this.refreshButton = new meldanix.views.custom.controls.GlossyButton();
            this.homeButton = new meldanix.views.custom.controls.GlossyButton();
            this.backButton = new meldanix.views.custom.controls.GlossyButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 7;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.settingsButton, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.sysinfoButton, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.alertsButton, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.helpButton, 6, 0);
            this.tableLayoutPanel1.Controls.Add(this.refreshButton, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.homeButton, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.backButton, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.titleLabel, 0, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new Size(574, 160);
            this.tableLayoutPanel1.TabIndex = 8;
            // 
            // titleLabel
            // 
            this.titleLabel.Anchor = AnchorStyles.Left;
            this.titleLabel.ApplyDialogStyle = true;
            this.titleLabel.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.titleLabel, 2);
            this.titleLabel.Location = new Point(3, 33);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new Size(0, 13);
            this.titleLabel.TabIndex = 0;
            this.titleLabel.UseMnemonic = false;
            // 
            // settingsButton
            // 
            this.settingsButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.settingsButton.IsHovered = false;
            this.settingsButton.Location = new Point(184, 0);
            this.settingsButton.Margin = new Padding(10, 0, 10, 0);
            this.settingsButton.Name = "settingsButton";
            this.settingsButton.Size = new Size(60, 60);
            this.settingsButton.TabIndex = 4;
            this.settingsButton.ToolTipText = "";
            this.settingsButton.Click += new EventHandler(this.HandleButtonAction);
            // 
            // sysinfoButton
            // 
            this.sysinfoButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.sysinfoButton.IsHovered = false;
            this.sysinfoButton.Location = new Point(264, 0);
            this.sysinfoButton.Margin = new Padding(10, 0, 10, 0);
            this.sysinfoButton.Name = "sysinfoButton";
            this.sysinfoButton.Size = new Size(60, 60);
            this.sysinfoButton.TabIndex = 4;
            this.sysinfoButton.ToolTipText = "";
            this.sysinfoButton.Click += new EventHandler(this.HandleButtonAction);
            // 
            // alertsButton
            // 
            this.alertsButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.alertsButton.IsHovered = false;
            this.alertsButton.Location = new Point(344, 0);
            this.alertsButton.Margin = new Padding(10, 0, 10, 0);
            this.alertsButton.Name = "alertsButton";
            this.alertsButton.Size = new Size(60, 60);
            this.alertsButton.TabIndex = 1;
            this.alertsButton.ToolTipText = "";
            this.alertsButton.Click += new EventHandler(this.HandleButtonAction);
            this.alertsButton.MouseEnter += new EventHandler(this.alertsButton_MouseEnter);
            // 
            // helpButton
            // 
            this.helpButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.helpButton.IsHovered = false;
            this.helpButton.Location = new Point(504, 0);
            this.helpButton.Margin = new Padding(10, 0, 10, 0);
            this.helpButton.Name = "helpButton";
            this.helpButton.Size = new Size(60, 60);
            this.helpButton.TabIndex = 3;
            this.helpButton.ToolTipText = "";
            this.helpButton.Click += new EventHandler(this.helpButton_Click);
            // 
            // refreshButton
            // 
            this.refreshButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.refreshButton.IsHovered = false;
            this.refreshButton.Location = new Point(424, 0);
            this.refreshButton.Margin = new Padding(10, 0, 10, 0);
            this.refreshButton.Name = "refreshButton";
            this.refreshButton.Size = new Size(60, 60);
            this.refreshButton.TabIndex = 2;
            this.refreshButton.ToolTipText = "";
            this.refreshButton.Click += new EventHandler(this.HandleButtonAction);
            // 
            // homeButton
            // 
            this.homeButton.IsHovered = false;
            this.homeButton.Location = new Point(10, 80);
            this.homeButton.Margin = new Padding(10, 0, 10, 0);
            this.homeButton.Name = "homeButton";
            this.homeButton.Size = new Size(60, 60);
            this.homeButton.TabIndex = 5;
            this.homeButton.ToolTipText = "";
            this.homeButton.Click += new EventHandler(this.HandleButtonAction);
            // 
            // backButton
            // 
            this.backButton.IsHovered = false;
            this.backButton.Location = new Point(90, 80);
            this.backButton.Margin = new Padding(10, 0, 10, 0);
            this.backButton.Name = "backButton";
            this.backButton.Size = new Size(60, 60);
            this.backButton.TabIndex = 6;
            this.backButton.ToolTipText = "";
            this.backButton.Click += new EventHandler(this.backButton_Click);
            // 
            // TouchHeader
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.AutoSize = true;
            this.BackColor = Color.Black;
            this.Controls.Add(this.tableLayoutPanel1);
            this.ForeColor = Color.White;
            this.Name = "TouchHeader";
            this.Size = new Size(574, 160);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
