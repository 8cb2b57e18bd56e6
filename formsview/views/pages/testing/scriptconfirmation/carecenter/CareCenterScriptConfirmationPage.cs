/*
 * Builds a test confirmation page that lists what a script will run and lets the user start or
 * cancel it. One constructor takes a Script; the other takes a ScriptSpecification, whose
 * ScriptSpecificationControl supplies the Script and replaces it whenever the user changes the
 * settings. Both constructors store device, script or specification, and category node, then build
 * a header and a body table of rows: device header, read-only notes, optional settings, test rows
 * and buttons. UpdateScriptView rebuilds the test rows and the notes from the current script, and
 * the Test button hands a Script with a pass count to the action manager.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using asapi;
using PelviMex.Actions;
using meldanix.controllers;
using formsview.controllers.actions.pagenav;
using meldanix.helpers.externalinterfaces;
using meldanix.models;
using meldanix.models.properties;
using meldanix.models.script;
using meldanix.models.script.conditionalscripts;
using meldanix.models.test;
using meldanix.views.custom.controls;
using meldanix.views.custom.utilities;

namespace formsview.views.pages.testing.scriptconfirmation.carecenter
{
    /// <summary>
    /// CCScriptConfirmationPage that allows the device, script, and category node to
    /// be set directly after control instantiation.
    /// </summary>
    internal class CareCenterScriptConfirmationPage : UserControl
    {
        #region Control GUI Instantiation
        /// <summary>
        /// Instantiate components of the GUI as controls
        /// </summary>
        #region Components
        TextBox notesBox = new TextBox();

        /// <summary>
        /// Collapsible wrapper around the specification settings; it is added to the page only when
        /// a specification is given and its control asks for a panel.
        /// </summary>
        CollapsableTitledControl collapsingSelection = new CollapsableTitledControl();
        SmartLabel multiPassLabel = new SmartLabel();
        ComboBox multiPassCombo = new ComboBox();

        /// <summary>
        /// Kept as a field because UpdateScriptView sets its Enabled state before AddWizardButtons
        /// has laid it out.
        /// </summary>
        SmartButton testButton = new SmartButton();

        /// <summary>
        /// Inner table that UpdateScriptView clears and refills each time the script changes; it
        /// sits inside a scrolling panel.
        /// </summary>
        DoubleBufferedTableLayoutPanel testRows = new DoubleBufferedTableLayoutPanel();

        /// <summary>
        /// Loaded once and passed to every TestConfirmationRow that UpdateScriptView builds.
        /// </summary>
        Image backgroundImage = ImageManager.GetImage("sys_info_back_white");

        #endregion
        #endregion

        /// <summary>
        /// Device, script and category node feed the page title, the device header, the notes and
        /// the container that is passed on when the test starts.
        /// </summary>
        private Device device;
        private Script script;
        private CategoryNode categoryNode;
        private static MeldanixLog LOG = MeldanixLog.GetLogger(typeof(CareCenterScriptConfirmationPage));

        /// <summary>
        /// Set only by the specification constructor; when it is non-null, BodyTable adds the
        /// settings section, and that section supplies the script.
        /// </summary>
        private ScriptSpecification scriptSpecification;
        private ScriptSpecificationControl scriptSpecControl;

        private IContainer components;

        /// <summary>
        /// Constructor, ensures that we can design in the Visual Designer!
        /// </summary>
        public CareCenterScriptConfirmationPage()
        {
            InitializeComponent();
        }

        public CareCenterScriptConfirmationPage(Script script, Device device,
            CategoryNode categoryNode)
            : this() // Non-explicitly chained constructor punning issues in browser.
        {
            // Save off our state.
            this.script = script;
            this.device = device;
            this.categoryNode = categoryNode;

            // Since the GUI is all handle in code, we can set these here.
            try
            {
                BackColor = AppSetting.THEME_COLOR_BACKGROUND.ColorValue;

                // Any exception while building, including the one thrown when no title source
                // exists, is logged and swallowed, so the page stays empty instead of failing its
                // caller.
                Controls.Add(CCScriptConfirmationPage());
            }
            catch (Exception e)
            {
                LOG.Info("Swallowed exception: " + e);
                Debug.Print(e.Message);
            }
        }

        /// <summary>
        /// Constructor to build this control from a script specification
        /// </summary>
        /// <param name="scriptSpecification"></param>
        /// <param name="device"></param>
        /// <param name="categoryNode"></param>
        public CareCenterScriptConfirmationPage(ScriptSpecification scriptSpecification,
            Device device,
            CategoryNode categoryNode)
            : this() // Non-explicitly chained constructor punning issues in browser.
        {
            // Save off our state.
            this.scriptSpecification = scriptSpecification;
            this.device = device;
            this.categoryNode = categoryNode;

            // Since the GUI is all handle in code, we can set these here.
            try
            {
                BackColor = AppSetting.THEME_COLOR_BACKGROUND.ColorValue;

                // Here script starts out null; AddSelections, called from BodyTable before
                // AddTestRows, fills it from the specification control, and UpdateScriptView needs
                // it.
                Controls.Add(CCScriptConfirmationPage());
            }
            catch (Exception e)
            {
                LOG.Info("Swallowed exception: " + e);
                Debug.Print(e.Message);
            }
        }

        /// <summary>
        /// Main confirmation page.
        /// </summary>
        /// <returns></returns>
        MultiColorCompositePanel CCScriptConfirmationPage()
        {
            MultiColorCompositePanel page = new MultiColorCompositePanel();
            page.Dock = DockStyle.Fill;
            page.Header.BrushType = CurvedContainerPanel.BRUSH_TYPE.SOLID_COLOR;
            page.Header.BackgroundColor = AppSetting.THEME_COLOR_BACKGROUND.ColorValue;
            page.Header.BackColor = AppSetting.THEME_COLOR_BACKGROUND.ColorValue;
            // A zero-width left bar lets the body use the full width of the panel.
            page.LeftBar.Width = 0;

            page.Padding = new System.Windows.Forms.Padding(3, 3, 13, 3);

            SmartLabel titleLabel = new SmartLabel();
            titleLabel.Antialiased = true;
            titleLabel.AutoSize = true;
            titleLabel.BackColor = Color.Transparent;
            titleLabel.Padding = new Padding(17, 1, 0, 0);
            titleLabel.SmartFont = new SmartFont(SmartFontSize.LARGE, SmartFontFamily.BOLD);
            // The title source is picked in order of priority: device type, then specification
            // name, then script description. If none of them is set, the method throws, and the
            // constructor catches the exception.
            if (device != null)
            {
                titleLabel.Text = MeldanixLocalization.GetString("AbstractTestConfirmationPage.test") 
                    + " " + device.deviceType().localizedDescription();
            }
            else if (scriptSpecification != null)
            {
                titleLabel.Text = scriptSpecification.Name;
            }
            else if (script != null)
            {
                titleLabel.Text = script.description();
            }
            else
            {
                throw new ApplicationException("Script and Scriptspec are null");
            }

            page.Header.Controls.Add(titleLabel);
            // BodyTable needs device, script or specification to be set already, so the fields
            // must be stored before this call.
            page.Body.Controls.Add(BodyTable());

            return page;
        }

        /// <summary>
        /// Main body table
        /// </summary>
        /// <returns></returns>
        #region BodyTable and Sections
        DoubleBufferedTableLayoutPanel BodyTable()
        {
            DoubleBufferedTableLayoutPanel tlp = new DoubleBufferedTableLayoutPanel();
            tlp.AutoScroll = false;
            tlp.ColumnCount = 1;
            tlp.ColumnStyles.Add(new ColumnStyle());
            tlp.Dock = DockStyle.Fill;
            tlp.Padding = new System.Windows.Forms.Padding(13, 3, 3, 3);
            // Each section adds itself at row index RowCount++ and then appends a RowStyle. With
            // every section present, the rows run: header 0, notes 1, settings 2, tests 3, buttons
            // 4. Without header or settings, they run: notes 0, tests 1, buttons 2.
            tlp.RowCount = 0;

            // The header is shown only for a device or category node. AddHeader's own else branch
            // is therefore not reached from here.
            if (device != null || categoryNode != null)
            {
                AddHeader(tlp);
            }
            AddNotes(tlp);
            // AddSelections must run before AddTestRows, because it sets the script that
            // UpdateScriptView reads.
            if (scriptSpecification != null)
            {
                AddSelections(tlp);
            }
            AddTestRows(tlp);
            AddWizardButtons(tlp);

            return tlp;
        }

        /// <summary>
        /// Add device header
        /// </summary>
        /// <param name="tlp"></param>
        void AddHeader(DoubleBufferedTableLayoutPanel tlp)
        {
            DeviceHeaderControl deviceHeader;

            // A device takes priority over a category node when both are set.
            if (device != null)
            {
                deviceHeader = new DeviceHeaderControl(device);
            }
            else if (categoryNode != null)
            {
                deviceHeader = new DeviceHeaderControl(categoryNode);
            }
            else
            {
                throw new ApplicationException("Unlikely exception: device and categoryNode are both null");
            }
            deviceHeader.TitleStyle = true;            
            deviceHeader.Dock = DockStyle.Fill;
            // Post-increment uses the current count as the new row's index and then grows the
            // table by one row.
            tlp.Controls.Add(deviceHeader, 0, tlp.RowCount++);
            tlp.RowStyles.Add(new RowStyle());
        }

        /// <summary>
        /// Notes and info
        /// </summary>
        /// <param name="tlp"></param>
        void AddNotes(DoubleBufferedTableLayoutPanel tlp)
        {
            notesBox.BackColor = AppSetting.THEME_COLOR_BACKGROUND.ColorValue;
            notesBox.Dock = DockStyle.Fill;
            notesBox.Font = new SmartFont(SmartFontSize.MID_LARGE).Font;
            notesBox.Multiline = true;
            // The box is read-only because addScriptTipNotes rewrites its whole text each time the
            // script view is rebuilt.
            notesBox.ReadOnly = true;
            notesBox.ScrollBars = ScrollBars.Vertical;
            notesBox.Size = new Size(250, 65);
            tlp.Controls.Add(notesBox, 0, tlp.RowCount++);
            tlp.RowStyles.Add(new RowStyle());
        }

        /// <summary>
        /// Expandable selection box
        /// </summary>
        /// <param name="tlp"></param>
        void AddSelections(DoubleBufferedTableLayoutPanel tlp)
        {
            DoubleBufferedPanel parent = new DoubleBufferedPanel();
            parent.AutoScroll = true;
            this.scriptSpecControl =  new ScriptSpecificationControl(scriptSpecification, device);
            // The handler stays attached even on the early return below, so script changes still
            // rebuild the test rows.
            this.scriptSpecControl.OnScriptChanged += 
                new ScriptSpecificationControl.ScriptChanged(scriptSpecControl_OnScriptChanged);

            parent.Controls.Add(scriptSpecControl);

            // Caps the settings panel at 220 pixels and lets AutoScroll handle the rest. For
            // example, a preferred height of 150 gives 160, while 300 is capped to 220.
            parent.Height = Math.Min(
                scriptSpecControl.PreferredSize.Height + 10,
                220);

            //No sense doing work that isn't going to be used:
            this.script = scriptSpecControl.Script;

            if (!scriptSpecControl.DisplayPanel)
            {
                //No panel we can bail out here
                return;
            }

            collapsingSelection.AnimationStep = 4;
            // Starts collapsed, so SetCtcTitle picks the "open settings" tip first.
            collapsingSelection.IsCollapsed = true;
            collapsingSelection.Dock = DockStyle.Fill;
            SetCtcTitle();
            // Keeps the title and tip in step with the collapse state when an animation ends.
            collapsingSelection.AnimationStateChanged += 
                new EventHandler<CollapsableTitledControl.AnimationChangedEventArgs>(
                    collapsingSelection_AnimationStateChanged
                );
            collapsingSelection.BodyControl = parent;

            tlp.Controls.Add(collapsingSelection, 0, tlp.RowCount++);
            tlp.RowStyles.Add(new RowStyle());
        }

        /// <summary>
        /// Scrolling panel with each row describing exactly what will happen
        /// </summary>
        /// <param name="tlp"></param>
        void AddTestRows(DoubleBufferedTableLayoutPanel tlp)
        {
            DoubleBufferedPanel parent = new DoubleBufferedPanel();
            parent.AutoScroll = true;
            parent.Dock = DockStyle.Fill;
            // Starting size only; the Dock and the 100 percent row style give this panel whatever
            // height the other rows leave.
            parent.Size = new Size(500, 20);

            testRows.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
            testRows.AutoSize = true;
            testRows.ColumnCount = 1;
            testRows.ColumnStyles.Add(new ColumnStyle());
            testRows.RowCount = 0;
            testRows.Size = parent.Size;
            // The row table is AutoSize inside a scrolling panel, so its height is refreshed to
            // the preferred height whenever its client size changes. This lets the outer panel
            // scroll over every row.
            testRows.ClientSizeChanged += new EventHandler(testRows_ClientSizeChanged);

            // Fills the rows for the initial script. The parameter is the same one that
            // scriptSpecControl_OnScriptChanged passes through.
            UpdateScriptView(false);

            parent.Controls.Add(testRows);

            tlp.Controls.Add(parent, 0, tlp.RowCount++);
            // The only percent-sized row, so the test list takes all leftover height while the
            // other sections size to their content.
            tlp.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
        }

        void testRows_ClientSizeChanged(object sender, EventArgs e)
        {
            testRows.PerformLayout();
            // PerformLayout first, so that PreferredSize reflects the rows just added or resized.
            testRows.Height = testRows.PreferredSize.Height;
        }

        /// <summary>
        /// Test and cancel buttons, with multi-pass dropdown
        /// </summary>
        /// <param name="tlp"></param>
        void AddWizardButtons(DoubleBufferedTableLayoutPanel tlp)
        {
            DoubleBufferedTableLayoutPanel wizardBtnTlp = new DoubleBufferedTableLayoutPanel();
            wizardBtnTlp.AutoSize = true;
            wizardBtnTlp.ColumnCount = 5;
            // Column 0 is a 100 percent spacer that pushes the pass selector and buttons to the
            // right. Columns 1 and 2 hold the pass label and combo, and columns 3 and 4 hold Test
            // and Cancel.
            wizardBtnTlp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            wizardBtnTlp.ColumnStyles.Add(new ColumnStyle());
            wizardBtnTlp.ColumnStyles.Add(new ColumnStyle());
            wizardBtnTlp.ColumnStyles.Add(new ColumnStyle());
            wizardBtnTlp.ColumnStyles.Add(new ColumnStyle());
            wizardBtnTlp.Dock = DockStyle.Fill;
            wizardBtnTlp.RowCount = 1;
            wizardBtnTlp.RowStyles.Add(new RowStyle());
            wizardBtnTlp.Size = new Size(250, 20);

            // The pass selector exists only outside the CareCenter style, which matches
            // testButton_Click forcing a single pass there.
            if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() != PageStyle.CARECENTER)
            {
                multiPassLabel.Anchor = AnchorStyles.Right;
                multiPassLabel.AutoSize = true;
                multiPassLabel.Text = MeldanixLocalization.GetString("AbstractTestConfirmationPage.testruns");
                wizardBtnTlp.Controls.Add(multiPassLabel, 1, 0);
                multiPassCombo.Anchor = AnchorStyles.Left;
                multiPassCombo.DropDownStyle = ComboBoxStyle.DropDownList;
                multiPassCombo.Items.AddRange(new object[] { 1, 2, 5, 10, 25, 50, 100 });
                // Index 0 makes one pass the default. testButton_Click converts the selected item
                // to an unsigned pass count.
                multiPassCombo.SelectedIndex = 0;
                multiPassCombo.Width = 45;
                wizardBtnTlp.Controls.Add(multiPassCombo, 2, 0);
            }

            testButton.Anchor = AnchorStyles.Left;
            testButton.AutoSize = true;
            testButton.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            testButton.Text = MeldanixLocalization.GetString("AbstractTestConfirmationPage.test");
            wizardBtnTlp.Controls.Add(testButton, 3, 0);
            testButton.Click += new EventHandler(testButton_Click);

            SmartButton cancel = new SmartButton();
            cancel.Anchor = AnchorStyles.Left;
            cancel.AutoSize = true;
            cancel.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            cancel.Text = MeldanixLocalization.GetString("AbstractTestConfirmationPage.cancel");
            wizardBtnTlp.Controls.Add(cancel, 4, 0);
            cancel.Click += new EventHandler(cancelButton_Click);

            tlp.Controls.Add(wizardBtnTlp, 0, tlp.RowCount++);
            tlp.RowStyles.Add(new RowStyle());
        }
        #endregion

        /// <summary>
        /// This method sets up our views for each script spec.
        /// </summary>
        #region Event Handlers
        void UpdateScriptView(bool TimeBased)
        {
            // Don't allow user interaction here - events cause problems.
            this.Cursor = Cursors.WaitCursor;

            List<ITestNameHolder> holders = new List<ITestNameHolder>();

            // Enable only if we've got something to test.
            testButton.Enabled = script.testRunSpecCount() != 0;

            // Layout is suspended while rows are cleared and re-added, then resumed once at the
            // end. The height is then fixed to the new preferred size.
            testRows.SuspendLayout();

            testRows.Controls.Clear();

            Device lastDevice = null;

            testRows.RowCount = 0;
            testRows.RowStyles.Clear();

            SmartLabel reason = new SmartLabel();
            reason.Antialiased = true;
            reason.AutoSize = true;
            reason.SmartFont = new SmartFont(SmartFontSize.LARGE);
            reason.Text = MeldanixLocalization.GetString("AbstractTestConfirmationPage.test");

            testRows.Controls.Add(reason, 0, testRows.RowCount++);
            // The opening label occupies row 0, so test rows start at row 1.
            testRows.SetColumnSpan(reason, 2);

            //Precalculate if single deviced so as not to do it repeatedly:
            bool hasSingleDevice = ScriptUtility.HasSingleDevice(script);

            // Specs are visited in script order. Consecutive specs on the same device share one
            // header.
            for (uint i = 0; i < script.testRunSpecCount(); ++i)
            {
                TestRunSpec testRunSpec = script.testRunSpecAtIndex(i);

                if (!hasSingleDevice)
                {
                    // A header is added whenever the device GUID differs from the previous spec's
                    // device. For example, devices A, A, B, A produce headers before the first,
                    // third and fourth specs. When the script has a single device, no headers
                    // appear here at all.
                    if (lastDevice == null || lastDevice.guid() != testRunSpec.device().guid())
                    {
                        lastDevice = testRunSpec.device();

                        // Reset the test name stuff, so we can reindex them.
                        TestUtility.FixTestNamesWhenDuplicates(holders);
                        // Rows collected for the previous device are passed to the name utility
                        // before the list is cleared, so each device's rows are handled as a
                        // separate batch. On the first device, the list passed is empty.
                        holders.Clear();

                        DeviceHeaderControl deviceHeader = new DeviceHeaderControl(lastDevice);
                        deviceHeader.TitleStyle = true;
                        deviceHeader.Dock = DockStyle.Fill;
                        testRows.Controls.Add(deviceHeader, 0, testRows.RowCount++);
                        testRows.RowStyles.Add(new RowStyle());
                    }
                }

                TestConfirmationRow testRow = new TestConfirmationRow(testRunSpec, backgroundImage);
                testRow.Dock = DockStyle.Fill;
                testRows.Controls.Add(testRow, 0, testRows.RowCount++);
                testRows.RowStyles.Add(new RowStyle());

                 // Each row is collected so the utility can work on the names of the rows within
                 // the current device run.
                 holders.Add(testRow); //Delegate testname calcs to utility
            }
            // Numerically label the tests! :^D:^D
            TestUtility.FixTestNamesWhenDuplicates(holders);

            // Notes are regenerated from the same script, so they always match the rows just
            // shown.
            addScriptTipNotes();

            testRows.ResumeLayout();
            testRows.Height = testRows.PreferredSize.Height;

            // Multi-pass controls are hidden when the script contains interactive tests. This is
            // set even in CareCenter style, where the controls are never added to the page.
            multiPassLabel.Visible = multiPassCombo.Visible = !ScriptUtility.ScriptContainsInteractiveTests(script);

            this.Cursor = Cursors.Default;
        }

        void addScriptTipNotes()
        {
            // Assignment, not append: each rebuild starts the notes over with the general
            // confirmation line.
            notesBox.Text = " - " + MeldanixLocalization.GetString("AbstractTestConfirmationPage.confirmation") + Environment.NewLine + Environment.NewLine;

            //Keep our list of devices we've already used from bring repeated.
            List<string> devicesForWarnings = new List<string>();

            // The list holds capability strings plus the literal "CDAudioTest", and it is used
            // only to show each warning once per rebuild.
            for (uint i = 0; i < script.testRunSpecCount(); ++i)
            {
                TestRunSpec testRunSpec = script.testRunSpecAtIndex(i);

                // Modem, network card and TV tuner are checked as an else-if chain, so each spec
                // adds at most one of these warnings. A device with both a modem and a network
                // card shows the modem warning on its first spec. Its next spec falls through to
                // the network warning, because the modem key is already listed.
                if (testRunSpec.device().capabilities().isCapable(DeviceCapability.Modem()) &&
                    !devicesForWarnings.Contains(DeviceCapability.Modem().toString()))
                {
                    devicesForWarnings.Add(DeviceCapability.Modem().toString());
                    // Add a notification
                    notesBox.Text += " - " + MeldanixLocalization.GetString("AbstractTestConfirmationPage.modemWarning") + Environment.NewLine + Environment.NewLine;
                }
                else if (testRunSpec.device().capabilities().isCapable(DeviceCapability.NetworkCard()) &&
                    !devicesForWarnings.Contains(DeviceCapability.NetworkCard().toString()))
                {
                    devicesForWarnings.Add(DeviceCapability.NetworkCard().toString());
                    // Add a notification
                    notesBox.Text += " - " + MeldanixLocalization.GetString("AbstractTestConfirmationPage.networkWarning") + Environment.NewLine + Environment.NewLine;
                }
                else if (testRunSpec.device().capabilities().isCapable(DeviceCapability.AnalogTVTuner()) ||
                    testRunSpec.device().capabilities().isCapable(DeviceCapability.DigitalTVTuner()))
                {
                    //AnalogTV Tuner -> Video capture device controls time interface
                    //DigitalTV Tuner -> Video capture device controls time interface
                    if (!devicesForWarnings.Contains(DeviceCapability.AnalogTVTuner().toString()) &&
                        !devicesForWarnings.Contains(DeviceCapability.DigitalTVTuner().toString()))
                    {
                        //Prentend we've already talked about the thing:
                        devicesForWarnings.Add(DeviceCapability.AnalogTVTuner().toString());
                        // Both tuner keys are recorded together, so one video capture warning
                        // covers analog and digital tuners alike.
                        devicesForWarnings.Add(DeviceCapability.DigitalTVTuner().toString());
                        // Add a notification
                        notesBox.Text += " - " + MeldanixLocalization.GetString("AbstractTestConfirmationPage.videoCaptureWarning") + Environment.NewLine + Environment.NewLine;
                    }
                }
                // This check is separate from the capability chain, so a CD audio test can add its
                // warning on the same spec as a device warning.
                if ("CDAudioTest" == testRunSpec.test().keyInModule() &&
                    !devicesForWarnings.Contains("CDAudioTest"))
                {
                    //Prentend we've already talked about the thing:
                    devicesForWarnings.Add("CDAudioTest");
                    // Add a notification
                    notesBox.Text += " - " + MeldanixLocalization.GetString("AbstractTestConfirmationPage.musicCDWarning") + Environment.NewLine + Environment.NewLine;
                }
            }
        }

        void collapsingSelection_AnimationStateChanged(object sender, CollapsableTitledControl.AnimationChangedEventArgs e)
        {
            // The title is refreshed when an animation ends in the COLLAPSED state, whether it
            // came from collapsing or expanding. Reaching any other state leaves the title as it
            // is.
            if (e.PreviousState == CollapsableTitledControl.AnimationStates.COLLAPSING &&
                e.CurrentState == CollapsableTitledControl.AnimationStates.COLLAPSED)
            {
                SetCtcTitle();
            }
            else if (e.PreviousState == CollapsableTitledControl.AnimationStates.EXPANDING &&
                e.CurrentState == CollapsableTitledControl.AnimationStates.COLLAPSED)
            {
                SetCtcTitle();
            }
        }

        void scriptSpecControl_OnScriptChanged(Script newScript, bool timeBased)
        {
            // The title reads DisplayString from the specification control, so it can be refreshed
            // before the new script is stored.
            SetCtcTitle();
            this.script = newScript;
            // Rebuilds the rows and notes for the new script. The extra layout pass below re-fits
            // the row table's height after the rebuild.
            UpdateScriptView(timeBased);
            testRows.PerformLayout();
            testRows.Height = testRows.PreferredSize.Height;
        }

        void SetCtcTitle()
        {
            // The title combines the localized "settings" text with the specification control's
            // DisplayString. It assumes AddSelections has created scriptSpecControl.
            collapsingSelection.Title = 
                MeldanixLocalization.GetString("AbstractTestConfirmationPage.settings") + " - " + scriptSpecControl.DisplayString;
            // The tip follows IsCollapsed: it offers to open the settings while collapsed and to
            // close them while expanded.
            if (collapsingSelection.IsCollapsed)
            {
                collapsingSelection.TitleTip = MeldanixLocalization.GetString("AbstractTestConfirmationPage.OpenSettings");
            }
            else
            {
                collapsingSelection.TitleTip = MeldanixLocalization.GetString("AbstractTestConfirmationPage.CloseSettings");
            }
            collapsingSelection.Refresh();
        }

        void testButton_Click(object sender, EventArgs e)
        {
            // Passes are set on a new Script built from the current one, not on the field that the
            // page keeps showing.
            Script scriptToUse = new Script(script);

            //Overriding "Perform multiple Passes" for CareCenter, etc.
            if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.CARECENTER)
            {
                // CareCenter style always runs a single pass, because its pass selector is never
                // shown.
                scriptToUse.setPasses(1);
            }
            else
            {
                scriptToUse.setPasses(Convert.ToUInt32(multiPassCombo.SelectedItem));
            }

            // Navigation is done through the action manager, with a container holding the script,
            // device and category node for the running page.
            MainController.Instance.ActionManager.Execute(
                new ShowScriptRunningPage(
                    new UIScriptContainer(scriptToUse, device, categoryNode)));
        }

        void cancelButton_Click(object sender, EventArgs e)
        {
            // Cancel returns through the page history without starting anything.
            MainController.Instance.ActionManager.PageHistory.GotoPreviousPage();
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here. The child controls added to Controls
            // are disposed by the base class.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup only: no auto-scaling and a default size of 783 by 628. Every visible
        /// control is added later by the constructors.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "CareCenterScriptConfirmationPage";
            this.Size = new System.Drawing.Size(783, 628);
            this.ResumeLayout(false);
        }
    }
}
