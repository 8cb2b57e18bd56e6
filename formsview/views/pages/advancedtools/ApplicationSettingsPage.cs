/*
 * Builds a settings page that stacks the configured setting panes in a scrolling single-column
 * table and coordinates saving and resetting them. The constructor reads a configured list and
 * adds a pane for each recognised name, in a fixed order. Each pane is kept in a list, and the
 * Save and Reset handlers and the Savable tracking all walk that list in the same order. The Save
 * button is enabled when at least one pane reports unsaved changes; this is recomputed after each
 * pane's SavableUpdated event, after saving and after resetting. When built with an entry type,
 * the page scrolls a pane of that type into view once it loads.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using meldanix.controllers;
using meldanix.controllers.telrivo;
using meldanix.helpers.externalinterfaces;
using meldanix.interfaces;
using meldanix.models.properties;
using meldanix.views.custom.controls;
using meldanix.views.custom.utilities;
using meldanix.views.pages.advancedtools;

namespace formsview.views.pages.advancedtools
{
    class ApplicationSettingsPage : UserControl
    {
        private static MeldanixLog LOG = MeldanixLog.GetLogger(typeof(ApplicationSettingsPage));

        /// <summary>
        /// Panes in the order they were added to the table; the load, save, reset and
        /// Savable-tracking code all iterate this list.
        /// </summary>
        private readonly List<IApplicationSettingPane> panes = new List<IApplicationSettingPane>();
        /// <summary>
        /// Pane type to scroll to on load; the parameterless constructor leaves it null, and then
        /// no pane matches.
        /// </summary>
        private Type entry;

        private System.ComponentModel.IContainer components;
        private DoubleBufferedTableLayoutPanel layoutPanel;
        private SmartLabel disclaimerLabel;
        private BlackGlowingButton saveButton;
        private BlackGlowingButton cancelButton;
        private DoubleBufferedPanel scrollingPanel;
        private DoubleBufferedTableLayoutPanel settingsPaneTable;

        /// <summary>
        /// Chains to the parameterless constructor first, so the panes already exist when Load
        /// looks for the entry type.
        /// </summary>
        public ApplicationSettingsPage(Type entryPoint): this()
        {
            entry = entryPoint;
            this.Load += ApplicationSettingsPage_Load;
        }

        void ApplicationSettingsPage_Load(object sender, EventArgs e)
        {            
            // Every pane added by the constructor is a UserControl, so the cast to Control holds.
            foreach (Control pane in panes)
            {
                // Exact type comparison, so a subclass of the entry type does not match.
                if (pane.GetType().Equals(entry))
                {
                    MouseHook.ScrollControlIntoView(scrollingPanel, pane);
                }
            }
        }

        public ApplicationSettingsPage()
        {
            InitializeComponent();
            
            this.disclaimerLabel.Text = MeldanixLocalization.GetString("settings.InstructionsText");
            this.saveButton.Text = MeldanixLocalization.GetString("TestResultsPage.save");
            this.saveButton.IgnoreBlackButtonBehavior = !AppSetting.USE_BLACK_GLOWING_BUTTON.BoolValue;
            this.cancelButton.Text = MeldanixLocalization.GetString("reset");
            this.cancelButton.IgnoreBlackButtonBehavior = !AppSetting.USE_BLACK_GLOWING_BUTTON.BoolValue;
            
            // Drops the placeholder row from InitializeComponent so RowCount can act as the next
            // free row index; with no matching panes the table stays empty.
            this.settingsPaneTable.RowCount = 0;
            this.settingsPaneTable.RowStyles.Clear();
                                                                                        
            // Matching is by substring, and a null value adds no panes. For example,
            // "DriveScanner,ApplicationUpdates" adds the disk cache pane and then the updates
            // pane, always in the order of the blocks below rather than the order in the string.
            var configuredPanes = AppSetting.SETTINGS_ENABLED_PANES.StringValue;

            if (configuredPanes != null && configuredPanes.Contains("BackgroundMon"))
            {
                var backgroundScanPane = new BackgroundScanSettingPane();
                backgroundScanPane.Dock = DockStyle.Fill;
                backgroundScanPane.Margin = new Padding(3, 3, 3, 3);
                // RowCount++ passes the current index and then grows the table, so the first pane
                // lands in row 0 and RowCount stays equal to the number of panes added.
                this.settingsPaneTable.Controls.Add(backgroundScanPane, 0, this.settingsPaneTable.RowCount++);
                this.settingsPaneTable.RowStyles.Add(new RowStyle());
                panes.Add(backgroundScanPane);
            }

            // Exactly one of this pane and the Telrivo pane can appear, depending on
            // GlobalDisplayContent.
            if (configuredPanes != null && configuredPanes.Contains("InternetAccess") && !TelrivoSettings.Get.GlobalDisplayContent)
            {
                var internetAccessSettingPane = new InternetAccessSettingPane();
                internetAccessSettingPane.Dock = DockStyle.Fill;
                internetAccessSettingPane.Margin = new Padding(3, 20, 3, 3);
                this.settingsPaneTable.Controls.Add(internetAccessSettingPane, 0, this.settingsPaneTable.RowCount++);
                this.settingsPaneTable.RowStyles.Add(new RowStyle());
                panes.Add(internetAccessSettingPane);
            }

            if (configuredPanes != null && configuredPanes.Contains("DriveScanner"))
            {
                var diskCacheSettingPane = new DiskCacheSettingPane();
                diskCacheSettingPane.Dock = DockStyle.Fill;
                diskCacheSettingPane.Margin = new Padding(3, 20, 3, 3);
                this.settingsPaneTable.Controls.Add(diskCacheSettingPane, 0, this.settingsPaneTable.RowCount++);
                this.settingsPaneTable.RowStyles.Add(new RowStyle());
                panes.Add(diskCacheSettingPane);
            }

            if (configuredPanes != null && configuredPanes.Contains("ApplicationUpdates"))
            {
                var applicationUpdatesSettingPane = new ApplicationUpdatesSettingPane();
                applicationUpdatesSettingPane.Dock = DockStyle.Fill;
                applicationUpdatesSettingPane.Margin = new Padding(3, 20, 3, 3);
                this.settingsPaneTable.Controls.Add(applicationUpdatesSettingPane, 0, this.settingsPaneTable.RowCount++);
                this.settingsPaneTable.RowStyles.Add(new RowStyle());
                panes.Add(applicationUpdatesSettingPane);
            }
            
            // Shown only when GlobalDisplayContent is true, which is the opposite of the
            // InternetAccess condition above.
            if (configuredPanes != null && configuredPanes.Contains("Telrivo") && TelrivoSettings.Get.GlobalDisplayContent)
            {
                var telrivoSettings = new TelrivoSettingsPane();
                telrivoSettings.Dock = DockStyle.Fill;
                telrivoSettings.Margin = new Padding(3, 20, 3, 3);
                this.settingsPaneTable.Controls.Add(telrivoSettings, 0, this.settingsPaneTable.RowCount++);
                this.settingsPaneTable.RowStyles.Add(new RowStyle());
                panes.Add(telrivoSettings);
            }

            // saveButton starts disabled in InitializeComponent; it is enabled here only if some
            // pane already differs from its stored value.
            foreach (var pane in panes)
            {
                pane.SavableUpdated += ChildSavableUpdated;
                if (pane.Savable)
                {
                    this.saveButton.Enabled = true;
                }
            }                        
        }

        
        /// <summary>
        /// Ignores the event argument and recomputes from all panes: it disables Save, then
        /// re-enables it at the first pane still reporting Savable.
        /// </summary>
        private void ChildSavableUpdated(object sender, SavableUpdateEventArgs e)
        {
            this.saveButton.Enabled = false;
            foreach (var pane in panes)
            {
                if (pane.Savable)
                {
                    this.saveButton.Enabled = true;
                    break;
                }
            }
        }

        /// <summary>
        /// Saves only panes with pending changes; a pane that is still Savable after its Save call
        /// keeps the button enabled.
        /// </summary>
        private void saveButton_Click(object sender, EventArgs e)
        {
            MainController.Instance.ViewController.SetCursor(CursorTypes.WAIT);
            this.saveButton.Enabled = false;

            foreach (var pane in panes)
            {
                if (pane.Savable)
                {
                    pane.Save();
                    if (pane.Savable)
                    {
                        this.saveButton.Enabled = true;
                    }
                }
            }
            MainController.Instance.ViewController.SetCursor(CursorTypes.DEFAULT);
        }

        /// <summary>
        /// Calls Reset on every pane, not only on changed ones; Save stays enabled only if some
        /// pane still reports changes afterwards.
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            MainController.Instance.ViewController.SetCursor(CursorTypes.WAIT);
            this.saveButton.Enabled = false;

            foreach (var pane in panes)
            {
                pane.Reset();
                if (pane.Savable)
                {
                    this.saveButton.Enabled = true;
                }
            }
            MainController.Instance.ViewController.SetCursor(CursorTypes.DEFAULT);
        }

        private void onResize(object sender, EventArgs e)
        {
            // Turning AutoScroll off and on again makes the panel recalculate its scroll range for
            // the new size.
            scrollingPanel.AutoScroll = false;
            scrollingPanel.AutoScroll = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Three-column grid: the label spans the top row, the scrolling panel spans the stretching
        /// middle row, and Save and Reset sit in the two right-hand columns of the bottom row.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutPanel = new DoubleBufferedTableLayoutPanel(this.components);
            this.disclaimerLabel = new SmartLabel();
            this.saveButton = new BlackGlowingButton();
            this.cancelButton = new BlackGlowingButton();
            this.scrollingPanel = new DoubleBufferedPanel(this.components);
            this.settingsPaneTable = new DoubleBufferedTableLayoutPanel(this.components);
            this.layoutPanel.SuspendLayout();
            this.scrollingPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // layoutPanel
            // 
            this.layoutPanel.ColumnCount = 3;
            this.layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.layoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.layoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.layoutPanel.Controls.Add(this.disclaimerLabel, 0, 0);
            this.layoutPanel.Controls.Add(this.saveButton, 1, 2);
            this.layoutPanel.Controls.Add(this.cancelButton, 2, 2);
            this.layoutPanel.Controls.Add(this.scrollingPanel, 0, 1);
            this.layoutPanel.Dock = DockStyle.Fill;
            this.layoutPanel.Location = new System.Drawing.Point(12, 12);
            this.layoutPanel.Name = "layoutPanel";
            this.layoutPanel.RowCount = 3;
            this.layoutPanel.RowStyles.Add(new RowStyle());
            this.layoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.layoutPanel.RowStyles.Add(new RowStyle());
            this.layoutPanel.Size = new System.Drawing.Size(567, 430);
            this.layoutPanel.TabIndex = 0;
            // 
            // disclaimerLabel
            // 
            this.disclaimerLabel.ApplyDialogStyle = true;
            this.disclaimerLabel.AutoSize = true;
            this.layoutPanel.SetColumnSpan(this.disclaimerLabel, 3);
            this.disclaimerLabel.Location = new System.Drawing.Point(3, 0);
            this.disclaimerLabel.Name = "disclaimerLabel";
            this.disclaimerLabel.Size = new System.Drawing.Size(79, 13);
            this.disclaimerLabel.TabIndex = 1;
            this.disclaimerLabel.Text = "disclaimerLabel";
            this.disclaimerLabel.UseMnemonic = false;
            // 
            // saveButton
            // 
            this.saveButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.saveButton.ApplyDialogStyle = true;
            this.saveButton.AutoSize = true;
            this.saveButton.Enabled = false;
            this.saveButton.Location = new System.Drawing.Point(397, 402);
            this.saveButton.Margin = new Padding(5);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(75, 23);
            this.saveButton.TabIndex = 5;
            this.saveButton.Text = "saveButton";
            this.saveButton.ToolTipText = "";
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new EventHandler(this.saveButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.cancelButton.ApplyDialogStyle = true;
            this.cancelButton.AutoSize = true;
            this.cancelButton.Location = new System.Drawing.Point(482, 402);
            this.cancelButton.Margin = new Padding(5);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(80, 23);
            this.cancelButton.TabIndex = 6;
            this.cancelButton.Text = "cancelButton";
            this.cancelButton.ToolTipText = "";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
            // 
            // scrollingPanel
            // 
            this.scrollingPanel.AutoScroll = true;
            this.layoutPanel.SetColumnSpan(this.scrollingPanel, 3);
            this.scrollingPanel.Controls.Add(this.settingsPaneTable);
            this.scrollingPanel.Dock = DockStyle.Fill;
            this.scrollingPanel.Location = new System.Drawing.Point(3, 16);
            this.scrollingPanel.Name = "scrollingPanel";
            this.scrollingPanel.Size = new System.Drawing.Size(561, 378);
            this.scrollingPanel.TabIndex = 4;
            this.scrollingPanel.ThisThumbScroll = true;
            this.scrollingPanel.Resize += new EventHandler(this.onResize);
            // 
            // settingsPaneTable
            // 
            this.settingsPaneTable.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.settingsPaneTable.AutoSize = true;
            this.settingsPaneTable.ColumnCount = 1;
            this.settingsPaneTable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.settingsPaneTable.Location = new System.Drawing.Point(3, 3);
            this.settingsPaneTable.Name = "settingsPaneTable";
            this.settingsPaneTable.RowCount = 1;
            this.settingsPaneTable.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.settingsPaneTable.Size = new System.Drawing.Size(555, 63);
            this.settingsPaneTable.TabIndex = 0;
            // 
            // ApplicationSettingsPage
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.layoutPanel);
            this.Name = "ApplicationSettingsPage";
            this.Padding = new Padding(12);
            this.Size = new System.Drawing.Size(591, 454);
            this.layoutPanel.ResumeLayout(false);
            this.layoutPanel.PerformLayout();
            this.scrollingPanel.ResumeLayout(false);
            this.scrollingPanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
