/*
 * Builds a scrolling table of test results from a script, grouping its multi-pass runs by device.
 * For each run it inserts a device header whenever the device guid differs from the previous
 * run's, then adds a shaded row that a result iterator is started on. Duplicate test names are
 * fixed one device group at a time. A quick-links box opens a detailed log dialog, returns home,
 * exits, or launches a configured external feedback command with arguments built from the script
 * or device. The parameterless constructor is chained first so that the designer controls, notably
 * testResultPanel, exist before rows are appended, and the one summary dialog shared by all rows
 * is disposed with the page.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

using System.Windows.Forms;

using asapi;

using formsview.views.custom.controls;

using meldanix.controllers;
using meldanix.controllers.actions.utility;
using meldanix.helpers.externalinterfaces;
using meldanix.models;
using meldanix.models.properties;
using meldanix.models.script;
using meldanix.models.script.scriptresult;
using meldanix.models.test;
using meldanix.models.version;

using meldanix.views.custom.controls;
using meldanix.views.custom.utilities;
using meldanix.views.pages.testing.scriptresult;
using meldanix.views.pages.testing.scriptrunning;


namespace formsview.views.pages.testing.scriptresult
{
    /// <summary>
    /// This page shows a HelpCtr AS script result.
    /// 
    /// This page shows the test results of a script.  When all the tests have been run, then this page is shown.
    /// </summary>
    internal class HASScriptResultPage : System.Windows.Forms.UserControl
    {

        /// <summary>
        /// Source of the script and device fields, which are copied out of it in the constructor.
        /// </summary>
        private UIScriptContainer uiScriptContainer;

        /// <summary>
        /// The script is owned by this class.
        /// </summary>
        /// <remarks>The script is created via XML and XSL transformations. The underlying created object is held in ASAPI_Cpp which is shared among
        /// multiple threads, we must prevent concurrency issues by only accessing it on the main thread or one instance of
        /// the application.
        /// </remarks>
        private Script script;
        /** Keep a copy of the model object. */
        private Device device;

        /// <summary>
        /// Created once per page for the script, handed to every result row, and disposed in
        /// Dispose.
        /// </summary>
        private TestRunSummaryDialog testRunSummaryDialog;

        /// <summary>
        /// This constructor wires together the fields for error presentation and log access.
        /// </summary>
        /// <param name="uiScriptContainer"></param>
        public HASScriptResultPage(UIScriptContainer uiScriptContainer)
            : this()
        {

            // Holds only the rows of the device group currently being built, so de-duplication
            // never mixes names across devices.
            List<ITestNameHolder> testNameHolders = new List<ITestNameHolder>();
            this.uiScriptContainer = uiScriptContainer;
            script = uiScriptContainer.Script;
            device = uiScriptContainer.Device;

            // Created before the loop so that every row can be given the same instance.
            testRunSummaryDialog = new TestRunSummaryDialog(script);

            // Starting at null forces the header branch on the first run.
            Device currentDevice = null;
            bool isEvenRow = false;
            // Grouping depends only on consecutive runs. For devices A, A, B, RowCount starts at 2
            // from the designer rows. Header A goes to row 2, its runs to rows 3 and 4, header B
            // to row 5 and its run to row 6, ending with RowCount 7. For A, B, A, device A gets a
            // second header and a separately de-duplicated group.
            for (uint i = 0; i < script.multiPassTestRunCount(); i++)
            {
                MultiPassTestRun multiPassTestRun = script.multiPassTestRunAtIndex(i);
                // When the device changes, add the device header control
                if (currentDevice == null || currentDevice.guid() != multiPassTestRun.testRunSpec().device().guid())
                {
                    currentDevice = multiPassTestRun.testRunSpec().device();
                    // Filling the cell stretches the header across the panel's single 100% column.
                    DeviceHeaderControl deviceHeader = new DeviceHeaderControl(currentDevice);
                    deviceHeader.Dock = DockStyle.Fill;
                    // RowCount is post-incremented so each control lands in a fresh row after the
                    // two designer rows (title and separator), with a matching auto-size RowStyle
                    // added for it.
                    testResultPanel.Controls.Add(deviceHeader, 0, testResultPanel.RowCount++);
                    testResultPanel.RowStyles.Add(new RowStyle());

                    // Row shading restarts with every device so each group's first row is always
                    // odd-styled.
                    isEvenRow = false;

                    // Names are de-duplicated only within one device's group, so the rows gathered
                    // for the previous device are fixed up and the list cleared before rows for
                    // the new device are added. On the first pass the list is empty.
                    TestUtility.FixTestNamesWhenDuplicates(testNameHolders);
                    testNameHolders.Clear();
                }

                // Add the report rows for each test
                TestResultRowControl row = new TestResultRowControl(multiPassTestRun, isEvenRow);
                // The iterator is started before the row has its summary dialog or is placed in
                // the panel.
                TestResultIterator iterator = new TestResultIterator(multiPassTestRun, script, row);
                iterator.Start();

                // Every row shares the one summary dialog owned by this page, which disposes it in
                // Dispose.
                row.TestRunSummaryDialog = testRunSummaryDialog;

                // Left and right anchors stretch the row to the column width while the row keeps
                // its own height.
                row.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

                // Unlike the header, the style is added before the control, but both paths add
                // exactly one RowStyle for each control placed.
                testResultPanel.RowStyles.Add(new RowStyle());
                testResultPanel.Controls.Add(row, 0, testResultPanel.RowCount++);
                testNameHolders.Add(row);

                // Within a group, rows alternate starting with false: false, true, false and so
                // on.
                isEvenRow = !isEvenRow;
            }

            // The last device's group never hits the device-change branch, so its rows are
            // de-duplicated here after the loop. With zero test runs the list is empty and no
            // header or row is added.
            TestUtility.FixTestNamesWhenDuplicates(testNameHolders);
        }

        #region Events

        /// <summary>
        /// Each link and its image share these handlers through the wiring in InitializeComponent,
        /// so hovering over either one grows the image and leaving either one shrinks it.
        /// </summary>
        private void testLogLinkImage_MouseEnter(object sender, EventArgs e)
        {
            testLogLinkImage.StartGrow();
        }

        private void testLogLinkImage_MouseLeave(object sender, EventArgs e)
        {
            testLogLinkImage.StartShrink();
        }

        private void previousPageLinkImage_MouseEnter(object sender, EventArgs e)
        {
            previousPageLinkImage.StartGrow();
        }

        private void previousPageLinkImage_MouseLeave(object sender, EventArgs e)
        {
            previousPageLinkImage.StartShrink();
        }

        private void exitLinkImage_MouseEnter(object sender, EventArgs e)
        {
            exitLinkImage.StartGrow();
        }

        private void exitLinkImage_MouseLeave(object sender, EventArgs e)
        {
            exitLinkImage.StartShrink();
        }

        /// <summary>
        /// Wired to both the feedback link and its image, in the same way as the other pairs.
        /// </summary>
        private void feedbackImage_MouseEnter(object sender, EventArgs e)
        {
            feedbackLinkImage.StartGrow();
        }

        private void feedbackLinkImage_MouseLeave(object sender, EventArgs e)
        {
            feedbackLinkImage.StartShrink();
        }

        private void testLogLinkImage_Click(object sender, EventArgs e)
        {
            // Modal, so the page waits until the log form is closed; it receives the page's script
            // and device.
            DetailedHTMLTestLogForm form = new DetailedHTMLTestLogForm(script, device);
            form.ShowDialog();
        }

        private void previousPageLinkImage_Click(object sender, EventArgs e)
        {
            // Still wired when the "fh" option hides this link and its image, but it cannot be
            // clicked while they are hidden.
            MainController.Instance.ActionManager.Execute(new formsview.controllers.actions.pagenav.ShowHomePage());
        }

        private void exitLinkImage_Click(object sender, EventArgs e)
        {
            // Exit is requested through the same action manager used for navigation.
            MainController.Instance.ActionManager.Execute(new ExitAction(true));
        }

        private void feedbackLinkImage_Click(object sender, EventArgs e)
        {
            // The cast holds because this handler is wired only to the two feedback controls.
            Control control = (Control)sender;
            // The command comes from the clicked control's Tag, set on both the link and its image
            // in the constructor only when the feedback setting is non-empty, so either control
            // yields the same command.
            string cmd = Environment.ExpandEnvironmentVariables(control.Tag as string);

            // Fixed values: vendor is sent third and product second in the argument string.
            string vendor = "PelviMex";
            string product = "1.0";
            string doctorId;
            // The id falls back from script description to device name to this control's Name so
            // an argument is always sent.
            if (script != null)
            {
                doctorId = script.description();
            }
            else if (device != null)
            {
                doctorId = device.name();
            }
            else
            {
                doctorId = Name;
            }
            // Embedded double quotes are backslash-escaped because the id is wrapped in quotes as
            // the first argument; a description like 'Disk "C"' becomes "Disk \"C\"" so it stays
            // one argument. A null from description() or name() becomes an empty quoted argument.
            doctorId = (doctorId ?? string.Empty).Replace("\"", "\\\"");
            // Arguments are, in order: quoted id, product, vendor, version number, and the literal
            // "dark". For an id of Memory Test they read "Memory Test" 1.0 PelviMex <version>
            // dark.
            string guid = "\"" + doctorId + "\" " + product + " " + vendor + " " + VersionUtility.GetMajorMinorBuildIDRevisionNumberOnly() + " dark";
            // The full argument string is logged before the start is attempted, so it is recorded
            // even when the start fails.
            LOG.Debug("Feedback Arguments: " + guid);

            // Any failure to start the command is logged and swallowed, so a bad feedback setting
            // never takes down the result page.
            try
            {
                // The expanded command is started with the whole argument string as its command
                // line.
                Process.Start(cmd, guid);
            }
            catch (Exception ex)
            {
                // The log records the command and arguments so a bad setting can be traced.
                LOG.Error("Send Feedback failed in ScriptResultPage.cs, exception = " + ex.Message + ", script = " + cmd + ", arguments = " + guid);
            }
        }

        #endregion

        #region Windows Forms Designer

        /// <summary>
        /// Parameterless constructor used by the designer and chained by the main constructor; it
        /// builds the fixed layout and localized texts before any result rows are added.
        /// </summary>
        public HASScriptResultPage()
        {
            // Every following line configures controls that InitializeComponent creates, so it
            // must run first.
            InitializeComponent();

            // Fonts are assigned in code because they come from SmartFont settings.
            additionalInfoLabel.SmartFont = new SmartFont(SmartFontSize.LARGE, SmartFontStyle.BOLD);
            testResultInformation.SmartFont = new SmartFont(SmartFontSize.NORMAL);

            // Images are looked up by name in ImageManager; the log, back-arrow and exit images
            // are set the same way below.
            additionalInfoImage.Image = ImageManager.GetImage32("system_information");
            additionalInfoLabel.Text = MeldanixLocalization.GetString("TestResultsPage.additionalInformation");
            testResultInformation.Text = MeldanixLocalization.GetString("TestResultsPage.testResults");
            quickLinksBox.Text = MeldanixLocalization.GetString("CUIWindow.quickLink");
            testLogLink.Text = MeldanixLocalization.GetString("TestResultsPage.helpCtrLogLink");
            testLogLinkImage.Image = ImageManager.GetImage32("log");
            previousPageLink.Text = MeldanixLocalization.GetString("TestResultsPage.returnToPreviousDeviceCategory");
            // For right-to-left languages the back arrow points right so it still points backwards
            // in the mirrored reading order.
            if (!MeldanixLocalization.IsRTLLanguage)
            {
                previousPageLinkImage.Image = ImageManager.GetImage32("arrow_left");
            }
            else
            {
                previousPageLinkImage.Image = ImageManager.GetImage32("arrow_right");
            }
            exitLink.Text = MeldanixLocalization.GetString("CUIWindow.exit");
            exitLinkImage.Image = ImageManager.GetImage32("error-2");

            // With the "fh" option the way back to the home page is hidden, leaving only the log,
            // exit and feedback links.
            if (MainController.Instance.CommandLineManager.HasGivenOption("fh"))
            {
                previousPageLink.Visible = previousPageLinkImage.Visible = false;
            }

            // Read once at construction, so a later change to the setting does not affect a page
            // that is already built.
            string command = AppSetting.SHOW_SCRIPTRESULT_SENDFEEDBACK.StringValue;
            // The feedback link and image stay hidden when no command is configured or the system
            // is Windows XP; their Tag then stays unset.
            if (string.IsNullOrEmpty(command) || meldanix.OperatingSystem.getCurrentOperatingSystemMajor().operatorEquals(meldanix.OperatingSystemMajorVersion.WIN_XP()))
            {
                feedbackLink.Visible = false;
                feedbackLinkImage.Visible = false;
            }
            else
            {
                feedbackLink.Text = MeldanixLocalization.GetString("TestResultsPage.sendFeedbackToHP");
                feedbackLink.Tag = command;
                feedbackLinkImage.Tag = command;
                feedbackLinkImage.Image = ImageManager.GetImage("hpInventSmallInvert");
            }
        }

        /// <summary>
        /// Static, so one logger serves every instance of the page.
        /// </summary>
        private static MeldanixLog LOG = MeldanixLog.GetLogger(typeof(HASScriptResultPage));


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The summary dialog is disposed even when disposing is false, since it is created in
            // code and not held by the components container.
            if (disposing && (components != null))
            {
                // Disposes the panels that InitializeComponent created with this container.
                components.Dispose();
            }
            if (testRunSummaryDialog != null)
            {
                testRunSummaryDialog.Dispose();
            }
            // Base disposal releases the child controls, including the result rows added in the
            // constructor.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Passed to the table-panel constructors so that Dispose can release them together.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Four rows: the header, the scrolling results (taking 100% of the height), a separator
        /// and the quick links.
        /// </summary>
        private meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel bodyLayoutPanel;
        private meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel headerLayoutPanel;
        private System.Windows.Forms.PictureBox additionalInfoImage;
        private meldanix.views.custom.controls.SmartLabel additionalInfoLabel;
        private meldanix.views.custom.controls.DoubleBufferedPanel scrollingPanel;
        /// <summary>
        /// Starts with the title and separator rows and grows downward as the constructor appends
        /// device headers and result rows; its Top dock and AutoSize let scrollingPanel scroll it.
        /// </summary>
        private meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel testResultPanel;
        private meldanix.views.custom.controls.SmartLabel testResultInformation;
        private meldanix.views.custom.controls.SeparatorLine separatorLine1;
        private meldanix.views.custom.controls.SeparatorLine separatorLine2;
        private meldanix.views.custom.controls.SmartGroupBox quickLinksBox;
        private meldanix.views.custom.controls.DynamicPictureBox testLogLinkImage;
        private meldanix.views.custom.controls.SmartLinkLabel testLogLink;
        private meldanix.views.custom.controls.DynamicPictureBox previousPageLinkImage;
        private meldanix.views.custom.controls.SmartLinkLabel previousPageLink;
        private meldanix.views.custom.controls.DynamicPictureBox exitLinkImage;
        private meldanix.views.custom.controls.SmartLinkLabel exitLink;
        private meldanix.views.custom.controls.DynamicPictureBox feedbackLinkImage;
        private meldanix.views.custom.controls.SmartLinkLabel feedbackLink;
        /// <summary>
        /// Six columns as image and link pairs: log, previous page and exit on row 0, and feedback
        /// in columns 0 and 1 of row 1.
        /// </summary>
        private meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel quickLinksTablePanel;

        #region Windows Designer Generate Code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.bodyLayoutPanel = new meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel(this.components);
            this.headerLayoutPanel = new meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel(this.components);
            this.additionalInfoImage = new System.Windows.Forms.PictureBox();
            this.additionalInfoLabel = new meldanix.views.custom.controls.SmartLabel();
            this.scrollingPanel = new meldanix.views.custom.controls.DoubleBufferedPanel();
            this.testResultPanel = new meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel(this.components);
            this.testResultInformation = new meldanix.views.custom.controls.SmartLabel();
            this.separatorLine1 = new meldanix.views.custom.controls.SeparatorLine();
            this.separatorLine2 = new meldanix.views.custom.controls.SeparatorLine();
            this.quickLinksBox = new meldanix.views.custom.controls.SmartGroupBox();
            this.testLogLinkImage = new meldanix.views.custom.controls.DynamicPictureBox();
            this.testLogLink = new meldanix.views.custom.controls.SmartLinkLabel();
            this.previousPageLinkImage = new meldanix.views.custom.controls.DynamicPictureBox();
            this.previousPageLink = new meldanix.views.custom.controls.SmartLinkLabel();
            this.exitLinkImage = new meldanix.views.custom.controls.DynamicPictureBox();
            this.exitLink = new meldanix.views.custom.controls.SmartLinkLabel();
            this.feedbackLinkImage = new meldanix.views.custom.controls.DynamicPictureBox();
            this.feedbackLink = new meldanix.views.custom.controls.SmartLinkLabel();
            this.quickLinksTablePanel = new meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel(this.components);
            this.bodyLayoutPanel.SuspendLayout();
            this.headerLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.additionalInfoImage)).BeginInit();
            this.scrollingPanel.SuspendLayout();
            this.testResultPanel.SuspendLayout();
            this.quickLinksBox.SuspendLayout();
            this.quickLinksTablePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // bodyLayoutPanel
            // 
            this.bodyLayoutPanel.AutoSize = true;
            this.bodyLayoutPanel.ColumnCount = 1;
            this.bodyLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.bodyLayoutPanel.Controls.Add(this.headerLayoutPanel, 0, 0);
            this.bodyLayoutPanel.Controls.Add(this.scrollingPanel, 0, 1);
            this.bodyLayoutPanel.Controls.Add(this.separatorLine2, 0, 2);
            this.bodyLayoutPanel.Controls.Add(this.quickLinksBox, 0, 3);
            this.bodyLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bodyLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.bodyLayoutPanel.Name = "bodyLayoutPanel";
            this.bodyLayoutPanel.RowCount = 4;
            this.bodyLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.bodyLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.bodyLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.bodyLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.bodyLayoutPanel.Size = new System.Drawing.Size(800, 676);
            this.bodyLayoutPanel.TabIndex = 0;
            // 
            // headerLayoutPanel
            // 
            this.headerLayoutPanel.AutoSize = true;
            this.headerLayoutPanel.ColumnCount = 2;
            this.headerLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.headerLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.headerLayoutPanel.Controls.Add(this.additionalInfoImage, 0, 0);
            this.headerLayoutPanel.Controls.Add(this.additionalInfoLabel, 1, 0);
            this.headerLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.headerLayoutPanel.Location = new System.Drawing.Point(3, 3);
            this.headerLayoutPanel.Name = "headerLayoutPanel";
            this.headerLayoutPanel.RowCount = 1;
            this.headerLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.headerLayoutPanel.Size = new System.Drawing.Size(794, 38);
            this.headerLayoutPanel.TabIndex = 0;
            // 
            // additionalInfoImage
            // 
            this.additionalInfoImage.Location = new System.Drawing.Point(3, 3);
            this.additionalInfoImage.Name = "additionalInfoImage";
            this.additionalInfoImage.Size = new System.Drawing.Size(32, 32);
            this.additionalInfoImage.TabIndex = 0;
            this.additionalInfoImage.TabStop = false;
            // 
            // additionalInfoLabel
            // 
            this.additionalInfoLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.additionalInfoLabel.ApplyDialogStyle = true;
            this.additionalInfoLabel.AutoSize = true;
            this.additionalInfoLabel.Location = new System.Drawing.Point(41, 10);
            this.additionalInfoLabel.Name = "additionalInfoLabel";
            this.additionalInfoLabel.Size = new System.Drawing.Size(148, 18);
            this.additionalInfoLabel.TabIndex = 1;
            this.additionalInfoLabel.Text = "additionalInfoLabel";
            this.additionalInfoLabel.ToolTipText = "";
            // 
            // scrollingPanel
            // 
            this.scrollingPanel.AutoScroll = true;
            this.scrollingPanel.Controls.Add(this.testResultPanel);
            this.scrollingPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scrollingPanel.Location = new System.Drawing.Point(3, 47);
            this.scrollingPanel.Name = "scrollingPanel";
            this.scrollingPanel.Size = new System.Drawing.Size(794, 522);
            this.scrollingPanel.TabIndex = 1;
            // 
            // testResultPanel
            // 
            this.testResultPanel.AutoSize = true;
            this.testResultPanel.ColumnCount = 1;
            this.testResultPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.testResultPanel.Controls.Add(this.testResultInformation, 0, 0);
            this.testResultPanel.Controls.Add(this.separatorLine1, 0, 1);
            this.testResultPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.testResultPanel.Location = new System.Drawing.Point(0, 0);
            this.testResultPanel.Name = "testResultPanel";
            this.testResultPanel.RowCount = 2;
            this.testResultPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.testResultPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.testResultPanel.Size = new System.Drawing.Size(794, 27);
            this.testResultPanel.TabIndex = 0;
            // 
            // testResultInformation
            // 
            this.testResultInformation.ApplyDialogStyle = true;
            this.testResultInformation.AutoSize = true;
            this.testResultInformation.Location = new System.Drawing.Point(3, 0);
            this.testResultInformation.Name = "testResultInformation";
            this.testResultInformation.Size = new System.Drawing.Size(182, 24);
            this.testResultInformation.TabIndex = 0;
            this.testResultInformation.Text = "testResultInformation";
            this.testResultInformation.ToolTipText = "";
            // 
            // separatorLine1
            // 
            this.separatorLine1.AutoSize = true;
            this.separatorLine1.BackColor = System.Drawing.Color.Transparent;
            this.separatorLine1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.separatorLine1.ForeColor = System.Drawing.Color.Transparent;
            this.separatorLine1.Location = new System.Drawing.Point(0, 24);
            this.separatorLine1.Margin = new System.Windows.Forms.Padding(0);
            this.separatorLine1.MinimumSize = new System.Drawing.Size(0, 3);
            this.separatorLine1.Name = "separatorLine1";
            this.separatorLine1.Size = new System.Drawing.Size(794, 3);
            this.separatorLine1.TabIndex = 1;
            // 
            // separatorLine2
            // 
            this.separatorLine2.AutoSize = true;
            this.separatorLine2.BackColor = System.Drawing.Color.Transparent;
            this.separatorLine2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.separatorLine2.ForeColor = System.Drawing.Color.Transparent;
            this.separatorLine2.Location = new System.Drawing.Point(0, 572);
            this.separatorLine2.Margin = new System.Windows.Forms.Padding(0);
            this.separatorLine2.MinimumSize = new System.Drawing.Size(0, 3);
            this.separatorLine2.Name = "separatorLine2";
            this.separatorLine2.Size = new System.Drawing.Size(800, 3);
            this.separatorLine2.TabIndex = 2;
            // 
            // quickLinksBox
            // 
            this.quickLinksBox.AutoSize = true;
            this.quickLinksBox.Controls.Add(this.quickLinksTablePanel);
            this.quickLinksBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.quickLinksBox.Location = new System.Drawing.Point(3, 578);
            this.quickLinksBox.Name = "quickLinksBox";
            this.quickLinksBox.Size = new System.Drawing.Size(794, 95);
            this.quickLinksBox.TabIndex = 3;
            this.quickLinksBox.TabStop = false;
            this.quickLinksBox.Text = "SmartGroupBox1";
            // 
            // testLogLinkImage
            // 
            this.testLogLinkImage.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.testLogLinkImage.AnimationInterval = 25;
            this.testLogLinkImage.BackColor = System.Drawing.Color.Transparent;
            this.testLogLinkImage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.testLogLinkImage.Image = null;
            this.testLogLinkImage.Location = new System.Drawing.Point(20, 3);
            this.testLogLinkImage.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.testLogLinkImage.Name = "testLogLinkImage";
            this.testLogLinkImage.PercentageFinal = 100D;
            this.testLogLinkImage.PercentageInitial = 80D;
            this.testLogLinkImage.PictureAlignment = ((meldanix.views.custom.controls.PictureAlignments) (((meldanix.views.custom.controls.PictureAlignments.AlignBottom | meldanix.views.custom.controls.PictureAlignments.AlignCenter) 
            | meldanix.views.custom.controls.PictureAlignments.AlignLeft)));
            this.testLogLinkImage.Size = new System.Drawing.Size(32, 32);
            this.testLogLinkImage.TabIndex = 0;
            this.testLogLinkImage.Text = "dynamicPictureBox1";
            this.testLogLinkImage.TimeToFinishAnimation = 0.2D;
            this.testLogLinkImage.ToolTipText = "";
            this.testLogLinkImage.MouseLeave += new System.EventHandler(this.testLogLinkImage_MouseLeave);
            this.testLogLinkImage.Click += new System.EventHandler(this.testLogLinkImage_Click);
            this.testLogLinkImage.MouseEnter += new System.EventHandler(this.testLogLinkImage_MouseEnter);
            // 
            // testLogLink
            // 
            this.testLogLink.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.testLogLink.ApplyDialogStyle = true;
            this.testLogLink.AutoSize = true;
            this.testLogLink.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.testLogLink.Location = new System.Drawing.Point(58, 10);
            this.testLogLink.Name = "testLogLink";
            this.testLogLink.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.testLogLink.Size = new System.Drawing.Size(86, 17);
            this.testLogLink.TabIndex = 1;
            this.testLogLink.TabStop = true;
            this.testLogLink.Text = "testLogLink";
            this.testLogLink.MouseLeave += new System.EventHandler(this.testLogLinkImage_MouseLeave);
            this.testLogLink.Click += new System.EventHandler(this.testLogLinkImage_Click);
            this.testLogLink.MouseEnter += new System.EventHandler(this.testLogLinkImage_MouseEnter);
            // 
            // previousPageLinkImage
            // 
            this.previousPageLinkImage.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.previousPageLinkImage.AnimationInterval = 25;
            this.previousPageLinkImage.BackColor = System.Drawing.Color.Transparent;
            this.previousPageLinkImage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.previousPageLinkImage.Image = null;
            this.previousPageLinkImage.Location = new System.Drawing.Point(178, 3);
            this.previousPageLinkImage.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.previousPageLinkImage.Name = "previousPageLinkImage";
            this.previousPageLinkImage.PercentageFinal = 100D;
            this.previousPageLinkImage.PercentageInitial = 80D;
            this.previousPageLinkImage.PictureAlignment = ((meldanix.views.custom.controls.PictureAlignments) (((meldanix.views.custom.controls.PictureAlignments.AlignBottom | meldanix.views.custom.controls.PictureAlignments.AlignCenter) 
            | meldanix.views.custom.controls.PictureAlignments.AlignLeft)));
            this.previousPageLinkImage.Size = new System.Drawing.Size(32, 32);
            this.previousPageLinkImage.TabIndex = 0;
            this.previousPageLinkImage.Text = "dynamicPictureBox1";
            this.previousPageLinkImage.TimeToFinishAnimation = 0.2D;
            this.previousPageLinkImage.ToolTipText = "";
            this.previousPageLinkImage.MouseLeave += new System.EventHandler(this.previousPageLinkImage_MouseLeave);
            this.previousPageLinkImage.Click += new System.EventHandler(this.previousPageLinkImage_Click);
            this.previousPageLinkImage.MouseEnter += new System.EventHandler(this.previousPageLinkImage_MouseEnter);
            // 
            // previousPageLink
            // 
            this.previousPageLink.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.previousPageLink.ApplyDialogStyle = true;
            this.previousPageLink.AutoSize = true;
            this.previousPageLink.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.previousPageLink.Location = new System.Drawing.Point(216, 10);
            this.previousPageLink.Name = "previousPageLink";
            this.previousPageLink.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.previousPageLink.Size = new System.Drawing.Size(126, 17);
            this.previousPageLink.TabIndex = 1;
            this.previousPageLink.TabStop = true;
            this.previousPageLink.Text = "previousPageLink";
            this.previousPageLink.MouseLeave += new System.EventHandler(this.previousPageLinkImage_MouseLeave);
            this.previousPageLink.Click += new System.EventHandler(this.previousPageLinkImage_Click);
            this.previousPageLink.MouseEnter += new System.EventHandler(this.previousPageLinkImage_MouseEnter);
            // 
            // exitLinkImage
            // 
            this.exitLinkImage.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.exitLinkImage.AnimationInterval = 25;
            this.exitLinkImage.BackColor = System.Drawing.Color.Transparent;
            this.exitLinkImage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.exitLinkImage.Image = null;
            this.exitLinkImage.Location = new System.Drawing.Point(365, 3);
            this.exitLinkImage.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.exitLinkImage.Name = "exitLinkImage";
            this.exitLinkImage.PercentageFinal = 100D;
            this.exitLinkImage.PercentageInitial = 80D;
            this.exitLinkImage.PictureAlignment = ((meldanix.views.custom.controls.PictureAlignments) (((meldanix.views.custom.controls.PictureAlignments.AlignBottom | meldanix.views.custom.controls.PictureAlignments.AlignCenter) 
            | meldanix.views.custom.controls.PictureAlignments.AlignLeft)));
            this.exitLinkImage.Size = new System.Drawing.Size(32, 32);
            this.exitLinkImage.TabIndex = 0;
            this.exitLinkImage.Text = "dynamicPictureBox1";
            this.exitLinkImage.TimeToFinishAnimation = 0.2D;
            this.exitLinkImage.ToolTipText = "";
            this.exitLinkImage.MouseLeave += new System.EventHandler(this.exitLinkImage_MouseLeave);
            this.exitLinkImage.Click += new System.EventHandler(this.exitLinkImage_Click);
            this.exitLinkImage.MouseEnter += new System.EventHandler(this.exitLinkImage_MouseEnter);
            // 
            // exitLink
            // 
            this.exitLink.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.exitLink.ApplyDialogStyle = true;
            this.exitLink.AutoSize = true;
            this.exitLink.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.exitLink.Location = new System.Drawing.Point(403, 10);
            this.exitLink.Name = "exitLink";
            this.exitLink.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.exitLink.Size = new System.Drawing.Size(60, 17);
            this.exitLink.TabIndex = 1;
            this.exitLink.TabStop = true;
            this.exitLink.Text = "exitLink";
            this.exitLink.MouseLeave += new System.EventHandler(this.exitLinkImage_MouseLeave);
            this.exitLink.Click += new System.EventHandler(this.exitLinkImage_Click);
            this.exitLink.MouseEnter += new System.EventHandler(this.exitLinkImage_MouseEnter);
            // 
            // feedbackLinkImage
            // 
            this.feedbackLinkImage.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.feedbackLinkImage.AnimationInterval = 25;
            this.feedbackLinkImage.BackColor = System.Drawing.Color.Transparent;
            this.feedbackLinkImage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.feedbackLinkImage.Image = null;
            this.feedbackLinkImage.Location = new System.Drawing.Point(20, 41);
            this.feedbackLinkImage.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.feedbackLinkImage.Name = "feedbackLinkImage";
            this.feedbackLinkImage.PercentageFinal = 100D;
            this.feedbackLinkImage.PercentageInitial = 80D;
            this.feedbackLinkImage.PictureAlignment = ((meldanix.views.custom.controls.PictureAlignments) (((meldanix.views.custom.controls.PictureAlignments.AlignBottom | meldanix.views.custom.controls.PictureAlignments.AlignCenter) 
            | meldanix.views.custom.controls.PictureAlignments.AlignLeft)));
            this.feedbackLinkImage.Size = new System.Drawing.Size(32, 32);
            this.feedbackLinkImage.TabIndex = 0;
            this.feedbackLinkImage.Text = "dynamicPictureBox1";
            this.feedbackLinkImage.TimeToFinishAnimation = 0.2D;
            this.feedbackLinkImage.ToolTipText = "";
            this.feedbackLinkImage.MouseLeave += new System.EventHandler(this.feedbackLinkImage_MouseLeave);
            this.feedbackLinkImage.Click += new System.EventHandler(this.feedbackLinkImage_Click);
            this.feedbackLinkImage.MouseEnter += new System.EventHandler(this.feedbackImage_MouseEnter);
            // 
            // feedbackLink
            // 
            this.feedbackLink.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.feedbackLink.ApplyDialogStyle = true;
            this.feedbackLink.AutoSize = true;
            this.feedbackLink.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.feedbackLink.Location = new System.Drawing.Point(58, 48);
            this.feedbackLink.Name = "feedbackLink";
            this.feedbackLink.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.feedbackLink.Size = new System.Drawing.Size(97, 17);
            this.feedbackLink.TabIndex = 1;
            this.feedbackLink.TabStop = true;
            this.feedbackLink.Text = "feedbackLink";
            this.feedbackLink.MouseLeave += new System.EventHandler(this.feedbackLinkImage_MouseLeave);
            this.feedbackLink.Click += new System.EventHandler(this.feedbackLinkImage_Click);
            this.feedbackLink.MouseEnter += new System.EventHandler(this.feedbackImage_MouseEnter);
            // 
            // quickLinksTablePanel
            // 
            this.quickLinksTablePanel.AutoSize = true;
            this.quickLinksTablePanel.ColumnCount = 6;
            this.quickLinksTablePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.quickLinksTablePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.quickLinksTablePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.quickLinksTablePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.quickLinksTablePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.quickLinksTablePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.quickLinksTablePanel.Controls.Add(this.feedbackLink, 1, 1);
            this.quickLinksTablePanel.Controls.Add(this.feedbackLinkImage, 0, 1);
            this.quickLinksTablePanel.Controls.Add(this.exitLink, 5, 0);
            this.quickLinksTablePanel.Controls.Add(this.exitLinkImage, 4, 0);
            this.quickLinksTablePanel.Controls.Add(this.previousPageLink, 3, 0);
            this.quickLinksTablePanel.Controls.Add(this.previousPageLinkImage, 2, 0);
            this.quickLinksTablePanel.Controls.Add(this.testLogLink, 1, 0);
            this.quickLinksTablePanel.Controls.Add(this.testLogLinkImage, 0, 0);
            this.quickLinksTablePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.quickLinksTablePanel.Location = new System.Drawing.Point(3, 16);
            this.quickLinksTablePanel.Name = "quickLinksTablePanel";
            this.quickLinksTablePanel.RowCount = 2;
            this.quickLinksTablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.quickLinksTablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.quickLinksTablePanel.Size = new System.Drawing.Size(788, 76);
            this.quickLinksTablePanel.TabIndex = 1;
            // 
            // HASScriptResultPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.Controls.Add(this.bodyLayoutPanel);
            this.Name = "HASScriptResultPage";
            this.Size = new System.Drawing.Size(800, 676);
            this.bodyLayoutPanel.ResumeLayout(false);
            this.bodyLayoutPanel.PerformLayout();
            this.headerLayoutPanel.ResumeLayout(false);
            this.headerLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.additionalInfoImage)).EndInit();
            this.scrollingPanel.ResumeLayout(false);
            this.scrollingPanel.PerformLayout();
            this.testResultPanel.ResumeLayout(false);
            this.testResultPanel.PerformLayout();
            this.quickLinksBox.ResumeLayout(false);
            this.quickLinksBox.PerformLayout();
            this.quickLinksTablePanel.ResumeLayout(false);
            this.quickLinksTablePanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion

    }
}
