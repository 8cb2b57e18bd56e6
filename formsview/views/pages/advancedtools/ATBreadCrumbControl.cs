/*
 * Builds a breadcrumb trail for the advanced tools tab from the page history kept by the action
 * manager. The constructor subscribes to page-action events, and the handler unsubscribes on its
 * first call, so the trail is built once. That first call shows the current page's header as plain
 * text. It then walks backwards through a static predecessor table, finding the latest matching
 * action in the history and prepending a clickable link for each step. Clicking a link re-executes
 * the stored action through the action manager.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PelviMex.Actions;
using formsview.controllers.actions.pagenav;
using meldanix.controllers;
using meldanix.models.properties;
using meldanix.views.custom.controls;
using meldanix.views.custom.utilities;
using meldanix.views.panels;
using meldanix.views.helpers;
using meldanix.helpers.externalinterfaces;

namespace formsview.views.pages.advancedtools
{
    internal class ATBreadCrumbControl : ElementPanel
    {
        private static MeldanixLog LOG = MeldanixLog.GetLogger(typeof(ATBreadCrumbControl));

        /// <summary>
        /// Maps a page action type to the action types that may lead to it. The breadcrumb walk
        /// looks up the current type, moves to the most recent predecessor found in history, and
        /// repeats. It stops when the reached type is not a key or none of its predecessors is in
        /// history.
        /// </summary>
        private static Dictionary<Type, List<Type>> ActionEntryPoints;
        static ATBreadCrumbControl()
        {
            ActionEntryPoints = new Dictionary<Type, List<Type>>();
            ActionEntryPoints.Add(typeof(ShowDiskUtilityAppPage), new List<Type>() { typeof(ShowSystemHealthPage), typeof(ShowUtilitiesPage) });
            ActionEntryPoints.Add(typeof(ShowSystemInformationPage), new List<Type>() { typeof(ShowSystemHealthPage), typeof(ShowUtilitiesPage) });
            ActionEntryPoints.Add(typeof(ShowDeviceLandingPage), new List<Type>() { typeof(ShowDiagnosticPage)});
            ActionEntryPoints.Add(typeof(ShowDevicePage), new List<Type>() { typeof(ShowDeviceLandingPage) });
            // Example walk from ShowScriptRunningPage: if the latest predecessor in history is
            // ShowScriptConfirmationPage, the walk goes to ShowDevicePage or ShowDiagnosticPage,
            // whichever is later. From ShowDevicePage it continues to ShowDeviceLandingPage and
            // then ShowDiagnosticPage, which is not a key, so the walk ends there.
            ActionEntryPoints.Add(typeof(ShowScriptConfirmationPage), new List<Type>() { typeof(ShowDevicePage), typeof(ShowDiagnosticPage) });
            ActionEntryPoints.Add(typeof(ShowScriptRunningPage), new List<Type>() { typeof(ShowSystemHealthPage), typeof(ShowScriptConfirmationPage) });
            ActionEntryPoints.Add(typeof(ShowScriptResultsPage), new List<Type>() { typeof(ShowSystemHealthPage), typeof(ShowScriptConfirmationPage) });
            ActionEntryPoints.Add(typeof(ShowPerformanceAndConfigurationHistoryPage), new List<Type>() { typeof(ShowUtilitiesPage) });
        }

        // NOTE: Required for the designer
        private System.ComponentModel.IContainer components;
        private DoubleBufferedFlowLayoutPanel flowLayoutPanel;

        // Default Constructor
        public ATBreadCrumbControl()
        {
            InitializeComponent();
            Customize();
            // The handler removes itself on its first call, so the trail reflects only the first
            // page action executed after construction.
            MainController.Instance.ActionManager.OnPageActionExecuted += ActionManager_OnPageActionExecuted;
            ElementInfoProviderInitOnPaintEvent(this);  // Enables GAPI on AT tab
        }

        // AT tab GAPI
        #region GAPI
        public override void DerivedAddElementInfos()
        {
            // Only SmartLinkLabel children, the clickable breadcrumb steps, are registered as
            // element infos; the separators and current-page text are SmartLabel instances.
            foreach ( Control c in flowLayoutPanel.Controls )
            {
                if (c is SmartLinkLabel)
                {
                    elementContainer.AddElementInfo(GAPIProviderHelper.CreateUIElementInfo(c));
                }
            }
        }
        #endregion

        // Customize breadcrumb to enhance user experience
        private void Customize()
        {
            // Don't customize anything if we're not using a premium template like DALE or Generation 3
            if ( AppSetting.CONTROL_BREADCRUMB_STYLE.BoolValue && ( AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.GENERATION_3 || AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.DALE ))
            {
                // Customize background
                this.BackgroundImage = (AppSetting.PAGE_THEME.EnumValue<Theme>() == Theme.GRAY) ? ImageManager.GetImage("systemtools\\breadcrumb") : ImageManager.GetImage("systemtools\\breadcrumb_ice");
                this.BackgroundImageLayout = ImageLayout.Stretch;
                this.BackColor = Color.Transparent;
                // Fixes "missing one pixel on the right side" issue
                this.flowLayoutPanel.MaximumSize = new Size(864, 0);
            }
        }

        void ActionManager_OnPageActionExecuted(object source, PageActionExecutedEvtArgs args)
        {   // This should only fire once!
            // Unsubscribing first keeps later page actions from appending a second trail to the
            // same panel.
            MainController.Instance.ActionManager.OnPageActionExecuted -= ActionManager_OnPageActionExecuted;
            flowLayoutPanel.SuspendLayout();

            SmartLinkLabel label;
            SmartLabel spacer = new SmartLabel();
            spacer.AutoSize = true;
            spacer.Margin = new Padding(3, 0, 0, 0);
            spacer.SmartFont = new SmartFont(SmartFontSize.H10A);
            spacer.Text = args.PageAction.HeaderString;
            spacer.TextAlign = ContentAlignment.MiddleCenter;
            CustomLabelColor(spacer);
            flowLayoutPanel.Controls.Add(spacer);
            // Every control is added and then moved to index 0, so the trail is assembled right to
            // left. The current page ends up last and the Home link first.
            flowLayoutPanel.Controls.SetChildIndex(spacer, 0);
            
            Type key = args.PageAction.GetType();
            while (ActionEntryPoints.ContainsKey(key))
            {
                // FindLastIndex returns -1 when nothing matches, so -1 here means no predecessor
                // was found.
                int lastKnownIndex = -1;

                foreach (Type t in ActionEntryPoints[key])
                {
                    // Taking the maximum picks the most recent predecessor. For example, if
                    // ShowSystemHealthPage is last at index 2 and ShowUtilitiesPage at index 5,
                    // index 5 is used.
                    lastKnownIndex = Math.Max(lastKnownIndex, MainController.Instance.ActionManager.PageHistory.List.FindLastIndex(ia => ia.GetType() == t));
                }

                // With no predecessor in history the walk stops, keeping the links already added.
                if (lastKnownIndex == -1)
                {
                    LOG.Info("Page history didn't contain actions leading to: " + key);
                    break;
                }

                spacer = new SmartLabel();
                spacer.AutoSize = true;
                spacer.Margin = new Padding(3, 0, 0, 0);
                spacer.SmartFont = new SmartFont(SmartFontSize.H10A);
                spacer.Text = ">";
                CustomLabelColor(spacer);
                flowLayoutPanel.Controls.Add(spacer);
                flowLayoutPanel.Controls.SetChildIndex(spacer, 0);

                IAction actionEntry = MainController.Instance.ActionManager.PageHistory.List[lastKnownIndex];
                // The found history entry becomes the next key, so the walk continues from that
                // page's own predecessors.
                key = actionEntry.GetType();

                label = new SmartLinkLabel();
                label.AutoSize = true;
                label.Margin = new Padding(3, 0, 0, 0);
                label.SmartFont = new SmartFont(SmartFontSize.H10A);
                // The link keeps the history action instance itself; HistoryAction_Click executes
                // exactly this object again.
                label.Action = actionEntry;
                label.Text = actionEntry.HeaderString;
                label.Name = "breadcrumb_" + actionEntry.GetType().ToString();
                CustomizeLinkColor(label);
                label.LinkClicked += HistoryAction_Click;

                flowLayoutPanel.Controls.Add(label);
                flowLayoutPanel.Controls.SetChildIndex(label, 0);
            }

            // This is logged whenever the loop ends, including after the break above.
            LOG.Info("ActionEntryPoints didn't contain definition for: " + key);

            // Home is prepended on every page except the home page itself. It uses a fresh
            // ShowHomePage instance instead of one from history, so it appears even when the walk
            // found nothing.
            if (args.PageAction.GetType() != typeof(ShowHomePage))
            {
                spacer = new SmartLabel();
                spacer.AutoSize = true;
                spacer.Margin = new Padding(3, 0, 0, 0);
                spacer.SmartFont = new SmartFont(SmartFontSize.H10A);
                spacer.Text = ">";
                CustomLabelColor(spacer);
                flowLayoutPanel.Controls.Add(spacer);
                flowLayoutPanel.Controls.SetChildIndex(spacer, 0);

                label = new SmartLinkLabel();
                label.AutoSize = true;
                label.Margin = new Padding(3, 0, 0, 0);
                label.SmartFont = new SmartFont(SmartFontSize.H10A);
                label.Action = new ShowHomePage();
                label.Text = label.Action.HeaderString;
                label.Name = "breadcrumb_" + label.Action.GetType();
                CustomizeLinkColor(label);
                label.LinkClicked += HistoryAction_Click;
                flowLayoutPanel.Controls.Add(label);
                flowLayoutPanel.Controls.SetChildIndex(label, 0);
            }

            flowLayoutPanel.ResumeLayout();
            IPageAction ipaction = args.PageAction;
            // The whole breadcrumb is disabled only when the action is an IPageActionEx reporting
            // a diagnostics test run; any other action leaves it enabled.
            this.Enabled = ipaction is IPageActionEx ? !(ipaction as IPageActionEx).DiagnosticsTestRun : true;
        }

        // Custom label force background color according to premium template
        private void CustomLabelColor(SmartLabel sl)
        {
            // Depends only on the breadcrumb style setting, not on the page-style check in
            // Customize. The text turns white even when no background image was applied.
            if (AppSetting.CONTROL_BREADCRUMB_STYLE.BoolValue)
            {
                sl.SmartColor = Color.White;
            }
        }

        // Custom link for special templates like DALe where backcolor is not supported
        private void CustomizeLinkColor(SmartLinkLabel sll)
        {
            if (AppSetting.CONTROL_BREADCRUMB_STYLE.BoolValue)
            {
                // Both ForeColor and SmartColor are set, since the link may draw with either.
                sll.ForeColor = Color.White;
                sll.SmartColor = Color.White;
            }
        }

        private void HistoryAction_Click(Object source, LinkLabelLinkClickedEventArgs args)
        {
            // The cast relies on this handler being attached only to SmartLinkLabel instances, as
            // both attachment sites do.
            SmartLinkLabel label = (SmartLinkLabel)source;
            MainController.Instance.ActionManager.Execute(label.Action);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // Also unsubscribes here for the case where the control is disposed before any
                // page action fired. This runs only when components is set, which
                // InitializeComponent always does.
                MainController.Instance.ActionManager.OnPageActionExecuted -= ActionManager_OnPageActionExecuted;
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.flowLayoutPanel = new meldanix.views.custom.controls.DoubleBufferedFlowLayoutPanel(components);
            this.SuspendLayout();
            // 
            // flowLayoutPanel
            // 
            this.flowLayoutPanel.AutoSize = true;
            this.flowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel.Name = "flowLayoutPanel";
            this.flowLayoutPanel.Padding = new System.Windows.Forms.Padding(5, 5, 5, 10);
            this.flowLayoutPanel.Size = new System.Drawing.Size(793, 26);
            this.flowLayoutPanel.TabIndex = 0;
            // 
            // ATBreadCrumbControl
            // 
            this.AutoSize = true;
            this.Controls.Add(this.flowLayoutPanel);
            this.Name = "ATBreadCrumbControl";
            this.Size = new System.Drawing.Size(793, 26);
            this.MinimumSize = new System.Drawing.Size(0, 26);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
