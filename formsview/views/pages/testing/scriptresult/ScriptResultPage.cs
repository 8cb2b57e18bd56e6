/*
 * Builds the page that shows a finished script run: a summary group with the overall result and,
 * when a setting allows, a link to start a system test; a scrolling detail group with a header for
 * each device followed by that device's test rows, tip rows and optional benchmark tables; and a
 * footer of action links. The constructor copies the script, device and category from the
 * UIScriptContainer before any rows are built, because the builders read those fields. Each footer
 * action pairs a link label with an animated picture box that share click and hover handlers.
 * Clicks either pass navigation actions to MainController's ActionManager, open a modal log
 * dialog, or start an external program named by an app setting. One TestRunSummaryDialog is
 * created per page, handed to each result row, and disposed with the page.
 */
#pragma warning disable 108
#pragma warning disable 114
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using asapi;
using meldanix;
using meldanix.controllers;
using meldanix.helpers.externalinterfaces;
using meldanix.models.categorizer;
using meldanix.models.properties;
using meldanix.models.script;
using meldanix.models.script.conditionalscripts;
using meldanix.models.script.scriptresult;
using meldanix.models.test;
using meldanix.models.version;
using meldanix.views.custom.controls;
using meldanix.views.custom.utilities;
using formsview.controllers.actions.pagenav;
using meldanix.views.pages.testing.scriptrunning;
using meldanix.views.pages.testing.scriptresult;
using formsview.views.custom.controls;

namespace formsview.views.pages.testing.scriptresult
{
    class ScriptResultPage : UserControl
    {
        /// <summary>
        /// Source of the script, device and category, and later of Backpack (benchmark data) and
        /// the Windowed flag that rerunScript passes to the new run.
        /// </summary>
        private UIScriptContainer uiScriptContainer = null;

        private Script script = null;
        private Device device = null;
        private CategoryNode categoryNode = null;

        /// <summary>
        /// Created once in the constructor and assigned to every TestResultRowControl, so all rows
        /// share one dialog instance.
        /// </summary>
        private TestRunSummaryDialog testRunSummaryDialog = null;

        /// <summary>
        /// Target of the back link, resolved in the constructor. When it stays null,
        /// returnToDevicePage falls back to the device type, or does nothing if there is no device
        /// either.
        /// </summary>
        private CategoryNode returnCategoryNode = null;

        private System.ComponentModel.IContainer components;
        private SmartGroupBox SummaryInfoGroup;
        private SmartGroupBox DetailedInfoGroup;
        private SmartLinkLabel devicePageLink;
        private SmartLinkLabel detailLink;
        private SmartLinkLabel retestLink;
        private DynamicPictureBox devicePageImage;
        private DynamicPictureBox detailImage;
        private DynamicPictureBox retestImage;
        private DoubleBufferedPanel scrollingPanel;
        private DoubleBufferedTableLayoutPanel bodyLayoutPanel;
        private DoubleBufferedTableLayoutPanel detailContentPanel;
        private DoubleBufferedTableLayoutPanel summaryContentPanel;
        private SmartLinkLabel hpFeedbackLink;
        private DynamicPictureBox hpFeedbackImage;
        private DoubleBufferedTableLayoutPanel doubleBufferedTableLayoutPanel1;

        public ScriptResultPage(UIScriptContainer uiScriptContainer)
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // Set these first since they are still null when we call the CreateSummaryControl() method.
            this.uiScriptContainer = uiScriptContainer;
            this.script = uiScriptContainer.Script;
            this.device = uiScriptContainer.Device;
            this.categoryNode = uiScriptContainer.CategoryNode;

            this.SummaryInfoGroup.Font = new SmartFont( SmartFontSize.Large, SmartFontStyle.Bold ).Font;
            this.DetailedInfoGroup.Font = new SmartFont( SmartFontSize.Large, SmartFontStyle.Bold ).Font;

            this.summaryContentPanel.Font = SmartFont.DefaultFont;
            this.detailContentPanel.Font = SmartFont.DefaultFont;

            this.SummaryInfoGroup.Text = MeldanixLocalization.GetString( "TestResultsPage.summaryInformation" );
            this.DetailedInfoGroup.Text = MeldanixLocalization.GetString( "detailedInformation" );
            this.retestLink.Text = MeldanixLocalization.GetString( "retest" );
            this.retestImage.Image = ImageManager.GetImage32( "completeTest" );

            this.detailLink.Text = MeldanixLocalization.GetString( "TestResultsPage.helpCtrLogLink" );
            this.detailImage.Image = ImageManager.GetImage32( "log" );
            // This must exist before CreateDetailControl runs, because each result row is given
            // this dialog as it is built.
            this.testRunSummaryDialog = new TestRunSummaryDialog(this.script);
            CreateHPSendFeedBack();
            // Create all the "body" controls.  The order here determines that order they appear.
            CreateSummaryControl();
            CreateDetailControl();

            // Set the left hand nav link

            if (this.device != null)
            {
                // With a device, the back link is always shown. Its text uses the device's
                // top-level category name, or the localized device type description when no
                // category is found.
                this.devicePageImage.Visible = this.devicePageLink.Visible = true;
                // Right-to-left languages get the right arrow, so "back" still points toward where
                // reading starts.
                if (!meldanix.models.properties.MeldanixLocalization.IsRTLLanguage)
                {
                  this.devicePageImage.Image = meldanix.models.properties.ImageManager.GetImage32( "arrow_left" );
                }       
                else
                {
                  this.devicePageImage.Image = meldanix.models.properties.ImageManager.GetImage32( "arrow_right" );
                }
                this.returnCategoryNode = CategorizerUtility.GetTopLevelCategoryForDevice(this.device);
                if (this.returnCategoryNode != null)
                {
                    this.devicePageLink.Text
                        = MeldanixLocalization.GetString( "SolutionsPage.nagivation" )
                        + ": " + this.returnCategoryNode.name();
                }
                else
                {
                    this.devicePageLink.Text
                        = MeldanixLocalization.GetString( "SolutionsPage.nagivation" )
                        + ": " + this.device.deviceType().localizedDescription();
                }   
            }
            else if (this.categoryNode != null)
            {
                // Without a device, the link is shown only when a top-level category is found for
                // the category node. Otherwise it stays hidden, as set in InitializeComponent.
                this.returnCategoryNode = CategorizerUtility.GetTopLevelCategoryForCategory(this.categoryNode);

                if (this.returnCategoryNode != null)
                {
                    this.devicePageImage.Visible = this.devicePageLink.Visible = true;
                    if (!meldanix.models.properties.MeldanixLocalization.IsRTLLanguage)
                    {
                        this.devicePageImage.Image = meldanix.models.properties.ImageManager.GetImage32("arrow_left");
                    }
                    else
                    {
                        this.devicePageImage.Image = meldanix.models.properties.ImageManager.GetImage32("arrow_right");
                    }
                    this.devicePageLink.Text
                        = MeldanixLocalization.GetString( "SolutionsPage.nagivation" )
                        + ": " + this.returnCategoryNode.name();
                }   
            }
        }

        /// <summary>
        /// The image is disabled first, so the feedback action stays inert unless the setting holds
        /// a non-empty program path and the OS major version is not WIN_XP. Otherwise the link and
        /// image keep the hidden state set in InitializeComponent.
        /// </summary>
        private void CreateHPSendFeedBack()
        {
            this.hpFeedbackImage.Enabled = false;

            string feebscript = AppSetting.SHOW_SCRIPTRESULT_SENDFEEDBACK.StringValue;

            if(!string.IsNullOrEmpty(feebscript)
                && !meldanix.OperatingSystem.getCurrentOperatingSystemMajor().operatorEquals(meldanix.OperatingSystemMajorVersion.WIN_XP())) {
                
                this.hpFeedbackLink.Text = MeldanixLocalization.GetString("TestResultsPage.sendFeedbackToHP");
                
                // The configured program string is stored in the Tag of both controls, because
                // sendFeedback reads it back from whichever control raised the event.
                this.hpFeedbackLink.Tag = feebscript;
                this.hpFeedbackImage.Tag = feebscript;

                this.hpFeedbackImage.Image = ImageManager.GetImage("hpInventSmallInvert");

                this.hpFeedbackLink.Visible = true;
                this.hpFeedbackImage.Visible = true;
                this.hpFeedbackImage.Enabled = true;
            }
        }

        /// <summary>
        /// Rows are appended by using RowCount++ as the row index, then adding a matching default
        /// RowStyle. The panel is reset first, so calling this again would rebuild it rather than
        /// stack rows.
        /// </summary>
        private void CreateSummaryControl()
        {
            // Clear any existing rows
            this.summaryContentPanel.RowCount = 0;
            this.summaryContentPanel.RowStyles.Clear();

            // Overall Results row
            TableLayoutPanel overallResultsRowLayout = new TableLayoutPanel();
            overallResultsRowLayout.RowCount = 1;
            overallResultsRowLayout.RowStyles.Add(new RowStyle());
            overallResultsRowLayout.ColumnCount = 3;
            overallResultsRowLayout.ColumnStyles.Add(new ColumnStyle());
            overallResultsRowLayout.ColumnStyles.Add(new ColumnStyle());
            overallResultsRowLayout.ColumnStyles.Add(new ColumnStyle());
            overallResultsRowLayout.Dock = DockStyle.Top;
            overallResultsRowLayout.AutoSize = true;

            // Overall Results Text label
            SmartLabel overallResultLabel = new SmartLabel();
            overallResultLabel.Text = MeldanixLocalization.GetString( "overallResult" ) + ": ";
            overallResultLabel.Margin = new Padding(3);
            overallResultLabel.SmartFont = new SmartFont( SmartFontStyle.Bold );
            overallResultLabel.AutoSize = true;

            // Result icon
            PictureBox resultIcon = new PictureBox();
            // Icon, text and text colour are all derived from the same script.result() value, so
            // the row stays consistent with one outcome.
            resultIcon.Image = TestResultUtility.GetImage16FromTestResult(this.script.result());
            resultIcon.Size = new Size(16, 16);

            // Result text
            SmartLabel resultText = new SmartLabel();
            resultText.Text = this.script.result().localizedName();
            resultText.Margin = new Padding(3);
            resultText.SmartFont = new SmartFont( SmartFontStyle.Bold );
            resultText.AutoSize = true;
            resultText.SmartColor = meldanix.models.script.TestResultUtility.GetColorFromTestResult( this.script.result() );

            overallResultsRowLayout.Controls.Add(overallResultLabel, 0, 0);
            overallResultsRowLayout.Controls.Add(resultIcon, 1, 0);
            overallResultsRowLayout.Controls.Add(resultText, 2, 0);

            // The post-increment places the row at the current count and then advances it: the
            // result row goes to row 0, RowCount becomes 1, and an optional system-test row then
            // lands at row 1.
            this.summaryContentPanel.Controls.Add(overallResultsRowLayout, 0, this.summaryContentPanel.RowCount++);
            this.summaryContentPanel.RowStyles.Add(new RowStyle());

            // Bolt On Test Link
            if( AppSetting.SHOW_SYSTEM_TEST_LINK.BoolValue )
            {
                TableLayoutPanel systemTestLinkRowLayout = new TableLayoutPanel();
                systemTestLinkRowLayout.RowCount = 1;
                systemTestLinkRowLayout.RowStyles.Add(new RowStyle());
                systemTestLinkRowLayout.ColumnCount = 2;
                systemTestLinkRowLayout.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
                systemTestLinkRowLayout.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
                systemTestLinkRowLayout.Anchor = ( AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right );
                systemTestLinkRowLayout.Dock   = DockStyle.Fill;
                systemTestLinkRowLayout.AutoSize = true;

                PictureBox systemTestIcon = new PictureBox();
                systemTestIcon.Image = ImageManager.GetImage16("na");
                systemTestIcon.Size = new Size( 16, 16 );

                SmartLinkLabel systemTestLink = new SmartLinkLabel();
                systemTestLink.Anchor          = ( AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right );
                systemTestLink.AutoSizeVertical = true;
                systemTestLink.AutoSize        = false;
                // The Tag carries the script specification key that l_Click looks up when this
                // link is clicked.
                systemTestLink.Tag             = "systemTestKey";
                systemTestLink.Text            = MeldanixLocalization.GetString( "runSystemTestLink" );
                systemTestLink.Click          += new EventHandler( l_Click );
                systemTestLink.SmartLinkLabelBehavior 
                                               = SmartLinkLabelBehavior.HoverUnderline;

                systemTestLinkRowLayout.Controls.Add(systemTestIcon, 0, 0);
                systemTestLinkRowLayout.Controls.Add(systemTestLink, 1, 0);

                this.summaryContentPanel.Controls.Add(systemTestLinkRowLayout, 0, this.summaryContentPanel.RowCount++);
                this.summaryContentPanel.RowStyles.Add(new RowStyle());
            }

            // The group box has a fixed designer height of 32, so it is grown by the content
            // panel's height to make room for the rows just added.
            this.SummaryInfoGroup.Height += this.summaryContentPanel.Height;
        }

        /// <summary>
        /// Reads the specification key from the clicked control's Tag and opens the confirmation
        /// page for that specification. An unknown key is logged, and nothing is navigated.
        /// </summary>
        private void l_Click( object sender, EventArgs e )
        {
            string key = ((Control) sender).Tag.ToString();

            ScriptSpecification spec = ScriptSpecificationCache
                .Instance.GetSpecificationByKey( key );
            if (spec != null) {
                MainController.Instance.ActionManager.Execute(new ShowScriptConfirmationPage(spec, null, null));
            } else {
                LOG.Error("Conditional Script with key (" + key + ") could not be found.");
            }            
        }

        /// <summary>
        /// Walks every multi-pass run of the script in order, adding rows to one column of the
        /// detail panel. It tracks the last device so that consecutive runs on the same device
        /// share a single header.
        /// </summary>
        private void CreateDetailControl()
        {
            // Clear any existing rows
            this.detailContentPanel.RowCount = 0;
            this.detailContentPanel.RowStyles.Clear();

            Device lastDevice = null;
            bool splitDone = false;

            List<ITestNameHolder> list = new List<ITestNameHolder>();
            for (uint i = 0; i < script.multiPassTestRunCount(); ++i) {
                MultiPassTestRun mptr = script.multiPassTestRunAtIndex(i);
                Test t = mptr.testRunSpec().test();

                for (uint j = 0; j < mptr.passes(); ++j) {
                    // For an interactive test, each pass whose result is not PASS asks the view
                    // controller to return focus to the main window, so this can happen more than
                    // once per run.
                    if (t.isInteractive() && mptr.resultForPass(j).operatorNotEquals(TestResult.PASS())) {
                        MainController mc = MainController.Instance;
                        mc.ViewController.RestoreFocusToMainWindow();
                    }
                }

            // A header is added whenever the device guid changes from the previous run. For
            // example, runs on devices A, A, B produce header A, two rows, header B, one row.
            if (lastDevice == null || lastDevice.guid() != mptr.testRunSpec().device().guid()) {
                lastDevice = mptr.testRunSpec().device();

                DeviceHeaderControl headerControl = new DeviceHeaderControl(lastDevice);
                headerControl.Dock = DockStyle.Fill;

                this.detailContentPanel.Controls.Add(headerControl, 0, this.detailContentPanel.RowCount++);
                this.detailContentPanel.RowStyles.Add(new RowStyle());
                
                splitDone = false;

                // The list holds the rows of the device group that just ended, so duplicate test
                // names are fixed within that group before a new group starts. On the first header
                // the list is still empty.
                TestUtility.FixTestNamesWhenDuplicates(list);
                list.Clear();
            }

                // The row is created with the current alternation flag, then filled by the
                // iterator below, which feeds the run's results into the row as its
                // ITestResultHandler.
                formsview.views.custom.controls.TestResultRowControl rowControl = new formsview.views.custom.controls.TestResultRowControl(mptr, splitDone);

                TestResultIterator tsfi = new TestResultIterator(mptr, script, rowControl as ITestResultHandler);
                tsfi.Start();


                rowControl.TestRunSummaryDialog = testRunSummaryDialog;
                rowControl.Dock = DockStyle.Fill;

                this.detailContentPanel.Controls.Add(rowControl, 0, this.detailContentPanel.RowCount++);
                this.detailContentPanel.RowStyles.Add(new RowStyle());

                list.Add(rowControl as ITestNameHolder);
                // A second iterator walks the same run into a tips row. The tips row is added only
                // if it ends up with tips, so runs without tips add no empty row.
                TestResultTipsRowControl helpTips = new TestResultTipsRowControl(mptr.testRunSpec().device());
                tsfi = new TestResultIterator(mptr, script, helpTips as ITestResultHandler);
                tsfi.Start();
                if(helpTips.HasTips)
                {
                    helpTips.Dock = DockStyle.Fill;
                    this.detailContentPanel.Controls.Add(helpTips, 0, this.detailContentPanel.RowCount++);
                    this.detailContentPanel.RowStyles.Add(new RowStyle());
                }

                // Benchmark tables appear only when the container carries a Backpack. Each one
                // goes directly below this run's rows.
                if( this.uiScriptContainer.Backpack != null )
                {
                    this.PopulateBenchmark( mptr );
                }

                // Alternates the flag for each run within a device group: false, true, false, and
                // so on.
                splitDone = !splitDone;
            }

            // Fixes duplicate names for the last device group, which no later header change would
            // flush.
            TestUtility.FixTestNamesWhenDuplicates(list);
        }

        /// <summary>
        /// Builds a two-column label/value table for one run, from Backpack entries keyed by a hash
        /// of the run's test run spec. The table is added to the detail panel only when at least
        /// one entry produced a row.
        /// </summary>
        private void PopulateBenchmark( MultiPassTestRun mptr )
        {
            DoubleBufferedTableLayoutPanel tlp = new DoubleBufferedTableLayoutPanel();
            tlp.AutoSize = true;
            tlp.ColumnCount = 2;
            tlp.ColumnStyles.Add(new ColumnStyle());
            tlp.ColumnStyles.Add(new ColumnStyle( SizeType.Percent, 100 ));
            tlp.Dock = DockStyle.Fill;
            tlp.Padding = new Padding( 20, 0, 0, 0 );
            tlp.RowCount = 0;
            tlp.RowStyles.Clear();
            // Paints the label column with a horizontal white gradient and the value column with
            // faint solid white. Only the first and last rows get rounded corners, so the rows
            // read as one rounded block. A single-row table rounds both corners on each side.
            tlp.CellPaint += new TableLayoutCellPaintEventHandler(
                delegate( object sender, TableLayoutCellPaintEventArgs args ) {
                if ( args.Column == 0 ) {
                    Rectangle bounds = args.CellBounds;
                    // Shrinking each cell by one pixel leaves a thin gap between painted rows.
                    bounds.Height -= 1;
                    GraphicsUtility.CurveType ct = 0;
                    if ( args.Row == 0 ) {
                        ct |= GraphicsUtility.CurveType.CurveTopLeftCorner;
                    }
                    if ( args.Row == tlp.RowCount - 1 ) {
                        ct |= GraphicsUtility.CurveType.CurveBottomLeftCorner;
                    }
                    args.Graphics.FillPath( new System.Drawing.Drawing2D.LinearGradientBrush( bounds, Color.FromArgb( 100, Color.White ), Color.FromArgb( 20, Color.White ), System.Drawing.Drawing2D.LinearGradientMode.Horizontal ),
                        GraphicsUtility.RoundACorner( bounds, 4, ct )
                    );
                } else {
                    Rectangle bounds = args.CellBounds;
                    bounds.Height -= 1;
                    GraphicsUtility.CurveType ct = 0;
                    if ( args.Row == 0 ) {
                        ct |= GraphicsUtility.CurveType.CurveTopRightCorner;
                    }
                    if ( args.Row == tlp.RowCount - 1 ) {
                        ct |= GraphicsUtility.CurveType.CurveBottomRightCorner;
                    }
                    args.Graphics.FillPath( new SolidBrush( Color.FromArgb( 20, Color.White ) ),
                        GraphicsUtility.RoundACorner( bounds, 4, ct )
                    );
                }
            });

            String storageKey = BenchmarkBackpack.GetTestRunSpecHash(mptr.testRunSpec());
            if (this.uiScriptContainer.Backpack.specs.ContainsKey( storageKey )) {
                foreach (Pair<String, String> entry in this.uiScriptContainer.Backpack.specs[storageKey]) {
                    // set the title
                    tlp.Controls.Add(new SmartLabel() {
                        Anchor = AnchorStyles.Right,
                        AutoSize = true,
                        Margin = new Padding( 3 ),
                        SmartFont = new SmartFont( SmartFontSize.Medium, SmartFontStyle.Bold ),
                        Text = entry.first + ":"
                    }, 0, tlp.RowCount);
                    // Only this second Add increments RowCount, so the title and value of one
                    // entry share the same row index before the count moves on.
                    tlp.Controls.Add(new SmartLabel() {
                        Anchor = AnchorStyles.Left,
                        AutoSize = true,
                        Margin = new Padding(3),
                        SmartFont = new SmartFont( SmartFontSize.Medium ),
                        Text = entry.second
                    }, 1, tlp.RowCount++);
                    tlp.RowStyles.Add( new RowStyle() );
                }
            }

            if ( tlp.RowCount > 0 ) {
                this.detailContentPanel.Controls.Add( tlp, 0, this.detailContentPanel.RowCount++ );
                this.detailContentPanel.RowStyles.Add( new RowStyle() );
            }
        }

        /// <summary>
        /// The click handler and the LinkClicked handler below both route to showDetailedTestLog,
        /// because the image and the link raise different events.
        /// </summary>
        private void detailedTestLogButton_Click(object sender, EventArgs e)
        {
            this.showDetailedTestLog();
        }

        private void detailedTestLogButton_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.showDetailedTestLog();   
        }

        /// <summary>
        /// Manual start position is needed so the bounds from FitFormToScreen, fitted to the
        /// primary screen's working area, are used. ShowDialog blocks until the log window is
        /// closed.
        /// </summary>
        private void showDetailedTestLog()
        {
            DetailedHTMLTestLogForm detailedTestLogForm = new DetailedHTMLTestLogForm( script, this.device );
            detailedTestLogForm.StartPosition = FormStartPosition.Manual;
            detailedTestLogForm.Bounds
                = FormCenterSize.FitFormToScreen( detailedTestLogForm.Bounds, detailedTestLogForm.Margin, Screen.PrimaryScreen.WorkingArea );
            detailedTestLogForm.ShowDialog();
        }

        private void retestButton_Click(object sender, EventArgs e)
        {
            this.rerunScript();
        }

        private void retestButton_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.rerunScript();
        }

        /// <summary>
        /// Clones the script into a not-yet-run copy and navigates to the running page with a new
        /// container. The new container keeps the same device, category node and Windowed flag as
        /// this page.
        /// </summary>
        private void rerunScript()
        {
            Script rerunScript = ScriptUtility.CloneToNotRunnedScript( this.script );
            MainController.Instance.ActionManager.Execute( new ShowScriptRunningPage( new UIScriptContainer( rerunScript, this.uiScriptContainer.Device, this.uiScriptContainer.CategoryNode, this.uiScriptContainer.Windowed ) ) );
        }

        private void returntoDeviceButton_Click(object sender, EventArgs e)
        {
            this.returnToDevicePage();
        }

        private void returntoDeviceButton_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.returnToDevicePage();
        }

        /// <summary>
        /// A resolved top-level category takes priority. Without one, the device page for the
        /// device's type is shown, and with neither, the click does nothing.
        /// </summary>
        private void returnToDevicePage()
        {
            if (this.returnCategoryNode != null)
            {
                meldanix.controllers.MainController.Instance.ActionManager.Execute(
                    new ShowDevicePage(this.returnCategoryNode));
            }
            else if (this.device != null)
            {
                meldanix.controllers.MainController.Instance.ActionManager.Execute(
                    new ShowDevicePage(this.device.deviceType()));
            }
        }

        /// <summary>
        /// Both the link and its image are wired to this grow/shrink pair, so hovering either
        /// control animates the image.
        /// </summary>
        private void retest_MouseEnter(object sender, EventArgs e)
        {
            this.retestImage.StartGrow();
        }

        private void retest_MouseLeave(object sender, EventArgs e)
        {
            this.retestImage.StartShrink();
        }

        private void detail_MouseEnter(object sender, EventArgs e)
        {
            this.detailImage.StartGrow();
        }

        private void detail_MouseLeave(object sender, EventArgs e)
        {
            this.detailImage.StartShrink();
        }

        private void devicePage_MouseEnter(object sender, EventArgs e)
        {
            this.devicePageImage.StartGrow();
        }

        private void devicePage_MouseLeave(object sender, EventArgs e)
        {
            this.devicePageImage.StartShrink();
        }

        private void feedButton_Click(object sender, EventArgs e)
        {
            sendFeedback(sender);
        }

        private void feedButton_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            sendFeedback(sender);
        }

        /// <summary>
        /// Launches the program stored in the sender's Tag after expanding environment variables in
        /// it. The description comes from the script, then the device name, then this control's
        /// Name, in that order of preference. Failures to start are logged and not rethrown.
        /// </summary>
        private void sendFeedback(object sender) 
        {
            Control ctl = sender as Control;
			string feedScript = Environment.ExpandEnvironmentVariables(ctl.Tag as string);
            string client = "PelviMex";
            string version = "1.0";
            string @string;
            if (script != null) {
				@string = script.description();
            } else if (device != null) {
                @string = device.name();
            } else {
                @string = Name;
            }
            // A null description becomes empty, and embedded quotes are escaped. For example, Run
            // "A" becomes Run \"A\", so the whole description stays one quoted argument.
            string quoted = (@string ?? string.Empty).Replace("\"", "\\\"");
            // Arguments are the quoted description, then version, client name, build number and a
            // fixed trailing word, separated by spaces.
            string uefiinfo = "\"" + quoted + "\" " + version + " " + client + " " + VersionUtility.GetMajorMinorBuildIDRevisionNumberOnly() + " dark";
            LOG.Debug( "Feedback Arguments: " + uefiinfo );

            try
            {
                System.Diagnostics.Process process = new System.Diagnostics.Process();
                process.StartInfo.FileName = feedScript;
                process.StartInfo.Arguments = uefiinfo;
                process.Start();
            }
            catch (Exception ex)
            {
                MeldanixLog.GetLogger(typeof(ScriptResultPage)).Error("Send Feedback failed in ScriptResultPage.cs, exception = " + ex.Message + ", script = " + feedScript + ", arguments = " + uefiinfo);
            }

        }

        private void feedback_MouseEnter(object sender, EventArgs e)
        {
            this.hpFeedbackImage.StartGrow();
        }

        private void feedback_MouseLeave(object sender, EventArgs e)
        {
            this.hpFeedbackImage.StartShrink();
        }

        /// <summary>
        /// The page owns testRunSummaryDialog, created in its constructor, so it is disposed here
        /// along with the designer components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            this.testRunSummaryDialog.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out bodyLayoutPanel with the summary group in row 0, the detail group in row 1 (the
        /// percent row that takes the spare height) and the footer table in row 2. The footer has
        /// four columns: the retest, log and back image/link pairs go in rows 0, 1 and 2, and the
        /// feedback pair sits in columns 2 and 3 of row 1. The back and feedback controls start
        /// hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.bodyLayoutPanel = new DoubleBufferedTableLayoutPanel(this.components);
            this.DetailedInfoGroup = new SmartGroupBox();
            this.scrollingPanel = new DoubleBufferedPanel(this.components);
            this.detailContentPanel = new DoubleBufferedTableLayoutPanel(this.components);
            this.SummaryInfoGroup = new SmartGroupBox();
            this.summaryContentPanel = new DoubleBufferedTableLayoutPanel(this.components);
            this.doubleBufferedTableLayoutPanel1 = new DoubleBufferedTableLayoutPanel(this.components);
            this.devicePageLink = new SmartLinkLabel();
            this.devicePageImage = new DynamicPictureBox();
            this.retestImage = new DynamicPictureBox();
            this.retestLink = new SmartLinkLabel();
            this.detailLink = new SmartLinkLabel();
            this.detailImage = new DynamicPictureBox();
            this.hpFeedbackImage = new DynamicPictureBox();
            this.hpFeedbackLink = new SmartLinkLabel();
            this.bodyLayoutPanel.SuspendLayout();
            this.DetailedInfoGroup.SuspendLayout();
            this.scrollingPanel.SuspendLayout();
            this.SummaryInfoGroup.SuspendLayout();
            this.doubleBufferedTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // bodyLayoutPanel
            // 
            this.bodyLayoutPanel.AutoSize = true;
            this.bodyLayoutPanel.ColumnCount = 1;
            this.bodyLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.bodyLayoutPanel.Controls.Add(this.DetailedInfoGroup, 0, 1);
            this.bodyLayoutPanel.Controls.Add(this.SummaryInfoGroup, 0, 0);
            this.bodyLayoutPanel.Controls.Add(this.doubleBufferedTableLayoutPanel1, 0, 2);
            this.bodyLayoutPanel.Dock = DockStyle.Fill;
            this.bodyLayoutPanel.Location = new Point(0, 0);
            this.bodyLayoutPanel.Name = "bodyLayoutPanel";
            this.bodyLayoutPanel.RowCount = 3;
            this.bodyLayoutPanel.RowStyles.Add(new RowStyle());
            this.bodyLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.bodyLayoutPanel.RowStyles.Add(new RowStyle());
            this.bodyLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.bodyLayoutPanel.Size = new Size(503, 277);
            this.bodyLayoutPanel.TabIndex = 8;
            // 
            // DetailedInfoGroup
            // 
            this.DetailedInfoGroup.Controls.Add(this.scrollingPanel);
            this.DetailedInfoGroup.Dock = DockStyle.Fill;
            this.DetailedInfoGroup.Location = new Point(3, 41);
            this.DetailedInfoGroup.Name = "DetailedInfoGroup";
            this.DetailedInfoGroup.Size = new Size(497, 113);
            this.DetailedInfoGroup.TabIndex = 6;
            this.DetailedInfoGroup.TabStop = false;
            this.DetailedInfoGroup.Text = "Detailed Information";
            // 
            // scrollingPanel
            // 
            this.scrollingPanel.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.scrollingPanel.AutoScroll = true;
            this.scrollingPanel.Controls.Add(this.detailContentPanel);
            this.scrollingPanel.Location = new Point(6, 25);
            this.scrollingPanel.Name = "scrollingPanel";
            this.scrollingPanel.Size = new Size(485, 82);
            this.scrollingPanel.TabIndex = 0;
            this.scrollingPanel.ThisThumbScroll = true;
            // 
            // detailContentPanel
            // 
            this.detailContentPanel.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.detailContentPanel.AutoSize = true;
            this.detailContentPanel.ColumnCount = 1;
            this.detailContentPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.detailContentPanel.Location = new Point(3, 3);
            this.detailContentPanel.Name = "detailContentPanel";
            this.detailContentPanel.RowCount = 1;
            this.detailContentPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.detailContentPanel.Size = new Size(479, 10);
            this.detailContentPanel.TabIndex = 0;
            // 
            // SummaryInfoGroup
            // 
            this.SummaryInfoGroup.Controls.Add(this.summaryContentPanel);
            this.SummaryInfoGroup.Dock = DockStyle.Fill;
            this.SummaryInfoGroup.Location = new Point(3, 3);
            this.SummaryInfoGroup.Name = "SummaryInfoGroup";
            this.SummaryInfoGroup.Size = new Size(497, 32);
            this.SummaryInfoGroup.TabIndex = 5;
            this.SummaryInfoGroup.TabStop = false;
            this.SummaryInfoGroup.Text = "Summary Information";
            // 
            // summaryContentPanel
            // 
            this.summaryContentPanel.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.summaryContentPanel.AutoSize = true;
            this.summaryContentPanel.ColumnCount = 1;
            this.summaryContentPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.summaryContentPanel.Location = new Point(6, 25);
            this.summaryContentPanel.Name = "summaryContentPanel";
            this.summaryContentPanel.RowCount = 1;
            this.summaryContentPanel.RowStyles.Add(new RowStyle());
            this.summaryContentPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 1F));
            this.summaryContentPanel.Size = new Size(485, 0);
            this.summaryContentPanel.TabIndex = 0;
            // 
            // doubleBufferedTableLayoutPanel1
            // 
            this.doubleBufferedTableLayoutPanel1.AutoSize = true;
            this.doubleBufferedTableLayoutPanel1.ColumnCount = 4;
            this.doubleBufferedTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.doubleBufferedTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.doubleBufferedTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.doubleBufferedTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.devicePageLink, 1, 2);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.devicePageImage, 0, 2);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.retestImage, 0, 0);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.retestLink, 1, 0);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.detailLink, 1, 1);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.detailImage, 0, 1);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.hpFeedbackImage, 2, 1);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.hpFeedbackLink, 3, 1);
            this.doubleBufferedTableLayoutPanel1.Dock = DockStyle.Fill;
            this.doubleBufferedTableLayoutPanel1.Location = new Point(3, 160);
            this.doubleBufferedTableLayoutPanel1.Name = "doubleBufferedTableLayoutPanel1";
            this.doubleBufferedTableLayoutPanel1.RowCount = 3;
            this.doubleBufferedTableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.doubleBufferedTableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.doubleBufferedTableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.doubleBufferedTableLayoutPanel1.Size = new Size(497, 114);
            this.doubleBufferedTableLayoutPanel1.TabIndex = 8;
            // 
            // devicePageLink
            // 
            this.devicePageLink.Anchor = AnchorStyles.Left;
            this.devicePageLink.ApplyDialogStyle = true;
            this.devicePageLink.AutoSize = true;
            this.devicePageLink.LinkBehavior = LinkBehavior.HoverUnderline;
            this.devicePageLink.Location = new Point(41, 88);
            this.devicePageLink.Name = "devicePageLink";
            this.devicePageLink.Size = new Size(84, 13);
            this.devicePageLink.TabIndex = 6;
            this.devicePageLink.TabStop = true;
            this.devicePageLink.Text = "devicePageLink";
            this.devicePageLink.Visible = false;
            this.devicePageLink.MouseLeave += new EventHandler(this.devicePage_MouseLeave);
            this.devicePageLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.returntoDeviceButton_LinkClicked);
            this.devicePageLink.MouseEnter += new EventHandler(this.devicePage_MouseEnter);
            // 
            // devicePageImage
            // 
            this.devicePageImage.Anchor = AnchorStyles.Left;
            this.devicePageImage.AnimationInterval = 25;
            this.devicePageImage.BackColor = Color.Transparent;
            this.devicePageImage.CurrentStep = 0;
            this.devicePageImage.Cursor = Cursors.Hand;
            this.devicePageImage.Image = null;
            this.devicePageImage.Location = new Point(3, 79);
            this.devicePageImage.Name = "devicePageImage";
            this.devicePageImage.PercentageFinal = 100D;
            this.devicePageImage.PercentageInitial = 80D;
            this.devicePageImage.PictureAlignment = PictureAlignments.Center;
            this.devicePageImage.Size = new Size(32, 32);
            this.devicePageImage.TabIndex = 5;
            this.devicePageImage.Text = "dynamicPictureBox1";
            this.devicePageImage.TimeToFinishAnimation = 0.1;
            this.devicePageImage.ToolTipText = "";
            this.devicePageImage.Visible = false;
            this.devicePageImage.MouseLeave += new EventHandler(this.devicePage_MouseLeave);
            this.devicePageImage.Click += new EventHandler(this.returntoDeviceButton_Click);
            this.devicePageImage.MouseEnter += new EventHandler(this.devicePage_MouseEnter);
            // 
            // retestImage
            // 
            this.retestImage.Anchor = AnchorStyles.Left;
            this.retestImage.AnimationInterval = 25;
            this.retestImage.BackColor = Color.Transparent;
            this.retestImage.CurrentStep = 0;
            this.retestImage.Cursor = Cursors.Hand;
            this.retestImage.Image = null;
            this.retestImage.Location = new Point(3, 3);
            this.retestImage.Name = "retestImage";
            this.retestImage.PercentageFinal = 100D;
            this.retestImage.PercentageInitial = 80D;
            this.retestImage.PictureAlignment = PictureAlignments.Center;
            this.retestImage.Size = new Size(32, 32);
            this.retestImage.TabIndex = 5;
            this.retestImage.Text = "dynamicPictureBox1";
            this.retestImage.TimeToFinishAnimation = 0.1;
            this.retestImage.ToolTipText = "";
            this.retestImage.MouseLeave += new EventHandler(this.retest_MouseLeave);
            this.retestImage.Click += new EventHandler(this.retestButton_Click);
            this.retestImage.MouseEnter += new EventHandler(this.retest_MouseEnter);
            // 
            // retestLink
            // 
            this.retestLink.Anchor = AnchorStyles.Left;
            this.retestLink.ApplyDialogStyle = true;
            this.retestLink.AutoSize = true;
            this.retestLink.LinkBehavior = LinkBehavior.HoverUnderline;
            this.retestLink.Location = new Point(41, 12);
            this.retestLink.Name = "retestLink";
            this.retestLink.Size = new Size(53, 13);
            this.retestLink.TabIndex = 6;
            this.retestLink.TabStop = true;
            this.retestLink.Text = "retestLink";
            this.retestLink.MouseLeave += new EventHandler(this.retest_MouseLeave);
            this.retestLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.retestButton_LinkClicked);
            this.retestLink.MouseEnter += new EventHandler(this.retest_MouseEnter);
            // 
            // detailLink
            // 
            this.detailLink.Anchor = AnchorStyles.Left;
            this.detailLink.ApplyDialogStyle = true;
            this.detailLink.AutoSize = true;
            this.detailLink.LinkBehavior = LinkBehavior.HoverUnderline;
            this.detailLink.Location = new Point(41, 50);
            this.detailLink.Name = "detailLink";
            this.detailLink.Size = new Size(52, 13);
            this.detailLink.TabIndex = 6;
            this.detailLink.TabStop = true;
            this.detailLink.Text = "detailLink";
            this.detailLink.MouseLeave += new EventHandler(this.detail_MouseLeave);
            this.detailLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.detailedTestLogButton_LinkClicked);
            this.detailLink.MouseEnter += new EventHandler(this.detail_MouseEnter);
            // 
            // detailImage
            // 
            this.detailImage.Anchor = AnchorStyles.Left;
            this.detailImage.AnimationInterval = 25;
            this.detailImage.BackColor = Color.Transparent;
            this.detailImage.CurrentStep = 0;
            this.detailImage.Cursor = Cursors.Hand;
            this.detailImage.Image = null;
            this.detailImage.Location = new Point(3, 41);
            this.detailImage.Name = "detailImage";
            this.detailImage.PercentageFinal = 100D;
            this.detailImage.PercentageInitial = 80D;
            this.detailImage.PictureAlignment = PictureAlignments.Center;
            this.detailImage.Size = new Size(32, 32);
            this.detailImage.TabIndex = 5;
            this.detailImage.Text = "dynamicPictureBox1";
            this.detailImage.TimeToFinishAnimation = 0.1;
            this.detailImage.ToolTipText = "";
            this.detailImage.MouseLeave += new EventHandler(this.detail_MouseLeave);
            this.detailImage.Click += new EventHandler(this.detailedTestLogButton_Click);
            this.detailImage.MouseEnter += new EventHandler(this.detail_MouseEnter);
            // 
            // hpFeedbackImage
            // 
            this.hpFeedbackImage.Anchor = AnchorStyles.Left;
            this.hpFeedbackImage.AnimationInterval = 25;
            this.hpFeedbackImage.BackColor = Color.Transparent;
            this.hpFeedbackImage.CurrentStep = 0;
            this.hpFeedbackImage.Cursor = Cursors.Hand;
            this.hpFeedbackImage.Image = null;
            this.hpFeedbackImage.Location = new Point(343, 41);
            this.hpFeedbackImage.Name = "hpFeedbackImage";
            this.hpFeedbackImage.PercentageFinal = 100D;
            this.hpFeedbackImage.PercentageInitial = 80D;
            this.hpFeedbackImage.PictureAlignment = PictureAlignments.Center;
            this.hpFeedbackImage.Size = new Size(32, 32);
            this.hpFeedbackImage.TabIndex = 8;
            this.hpFeedbackImage.Text = "dynamicPictureBox1";
            this.hpFeedbackImage.TimeToFinishAnimation = 0.1;
            this.hpFeedbackImage.ToolTipText = "";
            this.hpFeedbackImage.MouseLeave += new EventHandler(this.feedback_MouseLeave);
            this.hpFeedbackImage.Click += new EventHandler(this.feedButton_Click);
            this.hpFeedbackImage.MouseEnter += new EventHandler(this.feedback_MouseEnter);
            // 
            // hpFeedbackLink
            // 
            this.hpFeedbackLink.Anchor = AnchorStyles.Left;
            this.hpFeedbackLink.ApplyDialogStyle = true;
            this.hpFeedbackLink.AutoSize = true;
            this.hpFeedbackLink.LinkBehavior = LinkBehavior.HoverUnderline;
            this.hpFeedbackLink.Location = new Point(381, 50);
            this.hpFeedbackLink.Name = "hpFeedbackLink";
            this.hpFeedbackLink.Size = new Size(113, 13);
            this.hpFeedbackLink.TabIndex = 7;
            this.hpFeedbackLink.TabStop = true;
            this.hpFeedbackLink.Text = "Send Feedback to IXVEVO";
            this.hpFeedbackLink.Visible = false;
            this.hpFeedbackLink.MouseLeave += new EventHandler(this.feedback_MouseLeave);
            this.hpFeedbackLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.feedButton_LinkClicked);
            this.hpFeedbackLink.MouseEnter += new EventHandler(this.feedback_MouseEnter);
            // 
            // ScriptResultPage
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.AutoSize = true;
            this.Controls.Add(this.bodyLayoutPanel);
            this.Name = "ScriptResultPage";
            this.Size = new Size(503, 277);
            this.bodyLayoutPanel.ResumeLayout(false);
            this.bodyLayoutPanel.PerformLayout();
            this.DetailedInfoGroup.ResumeLayout(false);
            this.scrollingPanel.ResumeLayout(false);
            this.scrollingPanel.PerformLayout();
            this.SummaryInfoGroup.ResumeLayout(false);
            this.SummaryInfoGroup.PerformLayout();
            this.doubleBufferedTableLayoutPanel1.ResumeLayout(false);
            this.doubleBufferedTableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Shared logger used by l_Click for missing specifications and by sendFeedback to record
        /// the arguments it builds.
        /// </summary>
        private static MeldanixLog LOG = MeldanixLog.GetLogger(typeof(ScriptResultPage));
    }
}
