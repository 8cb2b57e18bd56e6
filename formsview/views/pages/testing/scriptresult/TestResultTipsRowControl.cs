/*
 * Builds a collapsible "additional help" section listing the tips reported for one test result.
 * The control is a test-result handler that keeps only the current test and turns each tip into a
 * row. The constructor makes the tips table the body of the collapsible control and clears its
 * placeholder row. OnTest stores the test so that later OnTip calls can pass it to help-tip rows.
 * Each OnTip call picks a row type by tip kind and appends it to the table, and HasTips reports
 * whether any row was added.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using asapi;
using DateTime = System.DateTime;
using formsview.views.custom.controls;
using meldanix.helpers.externalinterfaces;
using meldanix.models.properties;
using meldanix.models.script.scriptresult;
using meldanix.views;
using meldanix.views.custom.controls;
using meldanix.views.custom.layout;
using meldanix.views.pages;
using meldanix.views.pages.elements;

namespace formsview.views.pages.testing.scriptresult
{
    class TestResultTipsRowControl : UserControl, ITestResultHandler
    {
        private static MeldanixLog LOG = MeldanixLog.GetLogger(typeof(TestResultTipsRowControl));

        public bool HasTips
        {
            get
            {
                // RowCount grows by one for each appended tip, so a new control reports false
                // until a tip is shown.
                return tipsPanel.RowCount != 0;
            }
        }

        /// <summary>
        /// Set by OnTest and read by OnTip for MELVATO_HELP_TIP rows; it stays null if a tip
        /// arrives before any OnTest call.
        /// </summary>
        private Test test;
        private Device device;

        public TestResultTipsRowControl(Device device)
        {
            InitializeComponent();
            this.device = device;
            collapsableTitledControl.Title = MeldanixLocalization.GetString("TestResultsPage.additionalHelp");
            collapsableTitledControl.BodyControl = tipsPanel;
            // The designer leaves one row with a 50% style, so both are reset here; otherwise the
            // first tip would land in row 1 beneath an empty row and HasTips would start true.
            tipsPanel.RowCount = 0;
            tipsPanel.RowStyles.Clear();
        }

        #region TestResultHandler implementation

        /// <summary>
        /// Only the test is kept; the device passed here is ignored, and URL rows use the device
        /// given to the constructor.
        /// </summary>
        public bool OnTest(string TestName, TestResult overallTestResult, string ErrorCode, Test test, Device device)
        {
            this.test = test;
            return true;
        }

        public bool OnTestExit()
        {
            return true;
        }

        public bool OnEvent(string Event, string Message, DateTime Timestamp, uint passNumber, TestResult passTestResult, UIEventType UIEventType)
        {
            return true;
        }

        public bool OnTip(TipType tipType, string Text, string ExtendedText)
        {
            LOG.Debug("Tip Type: " + tipType.toString());
            LOG.Debug("Text: " + Text);
            LOG.Debug("Extended: " + ExtendedText);

            DoubleBufferedTableLayoutPanel tipRow;
            // Kinds are compared one by one with operatorEquals; three known kinds and any
            // unmatched kind throw instead of adding a row.
            if (tipType.operatorEquals(TipType.APP_LAUNCHER_TIP()))
            {
                tipRow = new AppLauncherTipRow(Text, ExtendedText);
            }
            else if (tipType.operatorEquals(TipType.HTML_TIP()))
            {
                tipRow = new HtmlTipRow(Text);
            }
            else if (tipType.operatorEquals(TipType.MELVATO_HELP_TIP()))
            {
                tipRow = new MelvatoHelpTipRow(Text, test);
            }
            else if (tipType.operatorEquals(TipType.URL_TIP()))
            {
                tipRow = new UrlTipRow(Text, ExtendedText, this.device);
            }
            else if (tipType.operatorEquals(TipType.HELP_AND_SUPPORT_TIP()))
            {
                // When the setting is off the tip is dropped but still reported as handled, so no
                // row is added and HasTips is unaffected.
                if (AppSetting.SHOW_HELPANDSUPPORT_TIPS.BoolValue == false)
                {
                    return true;
                }
                // This row type takes ExtendedText first and Text second, the reverse of the other
                // two-text rows.
                tipRow = new HelpAndSupportTipRow(ExtendedText, Text);
            }
            else if (tipType.operatorEquals(TipType.TEXT_TIP()))
            {
                tipRow = new GenericTipRow(Text);
            }
            else if (tipType.operatorEquals(TipType.UNINITIALIZED()))
            {
                throw new Exception("Missing Uninitialized tool tip");
            }
            else if (tipType.operatorEquals(TipType.INVENTORY_TIP()))
            {
                throw new Exception("Missing Inventory tool tip");
            }
            else if (tipType.operatorEquals(TipType.DEV_PROP_PAGE_LAUNCHER_TIP()))
            {
                throw new Exception("Missing Dev Prop Page Launcher tool tip");
            }
            else if (tipType.operatorEquals(TipType.APP_LAUNCHER_AND_REFRESH_SYSINFO_TIP()))
            {
                tipRow = new AppLauncherAndRefreshSysInfoTipRow(Text, ExtendedText);
            }
            else
            {
                throw new ApplicationException("Unhandled tip type " + tipType);
            }

            tipRow.Dock = DockStyle.Fill;
            // The post-increment places the row at the old count and then raises it; with two rows
            // already shown, the tip goes in row 2 and RowCount becomes 3.
            tipsPanel.Controls.Add(tipRow, 0, tipsPanel.RowCount++);
            // One default row style is added per row so that the style list keeps pace with
            // RowCount.
            tipsPanel.RowStyles.Add(new RowStyle());
            return true;
        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;
        private meldanix.views.custom.controls.CollapsableTitledControl collapsableTitledControl;
        /// <summary>
        /// The single-column table that holds the tip rows; the constructor hands it to
        /// collapsableTitledControl as its body.
        /// </summary>
        private meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel tipsPanel;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.collapsableTitledControl = new meldanix.views.custom.controls.CollapsableTitledControl();
            this.tipsPanel = new meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel(this.components);
            this.SuspendLayout();
            //
            // collapsableTitledControl
            //
            this.collapsableTitledControl.AutoSize = true;
            this.collapsableTitledControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.collapsableTitledControl.Highlight = false;
            this.collapsableTitledControl.IsCollapsed = false;
            this.collapsableTitledControl.Location = new System.Drawing.Point(0, 0);
            this.collapsableTitledControl.Name = "collapsableTitledControl";
            this.collapsableTitledControl.Size = new System.Drawing.Size(650, 21);
            this.collapsableTitledControl.TabIndex = 0;
            this.collapsableTitledControl.TimeToFinishAnimation = 0.1;
            this.collapsableTitledControl.Title = null;
            //
            // tipsPanel
            //
            this.tipsPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left
                        | System.Windows.Forms.AnchorStyles.Right;
            this.tipsPanel.AutoSize = true;
            this.tipsPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tipsPanel.ColumnCount = 1;
            this.tipsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tipsPanel.Location = new System.Drawing.Point(0, 0);
            this.tipsPanel.Name = "tipsPanel";
            this.tipsPanel.RowCount = 1;
            this.tipsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tipsPanel.Size = new System.Drawing.Size(650, 0);
            this.tipsPanel.TabIndex = 1;
            //
            // TestResultTipsRowControl
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.Controls.Add(this.collapsableTitledControl);
            this.Name = "TestResultTipsRowControl";
            this.Size = new System.Drawing.Size(650, 21);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
