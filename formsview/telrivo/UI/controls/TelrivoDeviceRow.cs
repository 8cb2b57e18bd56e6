/*
 * Builds one row of a WinForms test list: a 32-pixel icon, a title, and under the title a strip of
 * links or a checkbox panel that starts diagnostic scripts for a device or for a single category
 * test. The device constructor asks ScriptSpecificationCache for a specification. If the device
 * cannot run tests, the row shows a disabled entry. If a specification exists, each top-level
 * ScriptGroup becomes either radio-style links or a checkbox panel with Run, Run all and Cancel
 * buttons. Otherwise the row offers one link to the default script and, if the filter allows it, a
 * device-information link. Containers flagged Global are gathered into globalScripts while the row
 * is built and are merged into what a click launches, so handlers read that list when clicked
 * rather than when created. Links are added as auto-sized columns with "|" separator labels, and
 * each constructor strips a trailing separator at the end.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using asapi;

using formsview.controllers.actions.pagenav;
using meldanix.controllers;
using meldanix.models.device;
using meldanix.models.properties;
using meldanix.models.script;
using meldanix.models.script.conditionalscripts;
using meldanix.views.custom.controls;
using meldanix.views.pages.sysinfo;

using Action = meldanix.controllers.Action;

namespace formsview.telrivo.UI.controls
{
    /// <summary>
    /// Both public constructors chain to the image/title constructor, so the title label and the
    /// info-link click handler exist before any links are added.
    /// </summary>
    internal class TelrivoDeviceRow : UserControl
    {
        /// <summary>
        /// Null for a single category test; HasTests then finds no match for device-locked
        /// containers, and RestrictToDevice is passed null.
        /// </summary>
        Device m_device;

        /// <summary>
        /// The launch handlers build a new Script from this one when clicked, so whatever it refers
        /// to at that moment is what runs.
        /// </summary>
        Script m_script;

        /// <summary>
        /// Passed unchanged into every UIScriptContainer this row launches.
        /// </summary>
        CategoryNode m_parentCategoryNode;

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.PictureBox deviceImage;

        /// <summary>
        /// Two-row table: row 0 holds the title label and row 1 holds linkRow; a checkbox group
        /// also adds its panel here.
        /// </summary>
        private meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel deviceTableLinks;

        /// <summary>
        /// Single-row table that grows by columns; its control count is how the radio handling and
        /// RemoveLastVerticalBar tell whether links exist.
        /// </summary>
        private meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel linkRow;

        /// <summary>
        /// Created with the field so the base constructor can attach Click; only the default-script
        /// branch adds it to linkRow.
        /// </summary>
        SmartLinkLabel m_deviceInfoLink = new SmartLinkLabel();

        /// <summary>
        /// Accumulates across every group of this row during construction and is read only inside
        /// click handlers, so a global container listed after a link still runs with it.
        /// </summary>
        List<ScriptContainer> globalScripts = new List<ScriptContainer>();

        /// <summary>
        /// Shared base for both public constructors: sets the icon and puts the title in cell (0,0)
        /// above linkRow.
        /// </summary>
        public TelrivoDeviceRow(Image img, String title)
        {
            InitializeComponent();
            deviceImage.Image = img;

            // Device Label
            SmartLabel lblDeviceName = new SmartLabel();
            lblDeviceName.Text = title;
            lblDeviceName.Dock = DockStyle.Fill;
            lblDeviceName.Margin = new Padding(0, 0, 3, 0);
            lblDeviceName.AutoSize = true;
            deviceTableLinks.Controls.Add(lblDeviceName, 0, 0);

            // Device Information
            this.m_deviceInfoLink.Click += new EventHandler(m_deviceInfoLink_Click);
        }

        /// <summary>
        /// Device Constructor
        /// </summary>
        public TelrivoDeviceRow(Device device, Script defaultScript, CategoryNode parentCategoryNode)
            : this(ImageManager.GetImage32(device.deviceType().iconName()), device.deviceType().localizedDescription() + " - " + device.name())
        {
            // These fields are assigned after the chained constructor, which does not read them.
            m_device = device;
            m_script = defaultScript;
            m_parentCategoryNode = parentCategoryNode;

            // Device Information
            this.m_deviceInfoLink.Text = MeldanixLocalization.GetString("AbstractDevicePage.deviceInformation");

            //Look up script spec for given device.
            ScriptSpecification specification = ScriptSpecificationCache.Instance.GetSpecificationByDevice(device);

            // The disabled entry has no action, so it gets no click handler; the separator added
            // with it is removed again at the end of the constructor.
            if (!DeviceUtility.CanRunTests(device))
            {
                // A null cannot convert to bool, so this picks the three-argument overload, which
                // adds a separator.
                this.AddRunTestLink(MeldanixLocalization.GetString("DISABLED"), null, null);
            }
            else if (specification != null)
            {
                //We found at least one script for this device, create a menu
                foreach (IScriptSpecificationElement el in specification.Children)
                {

                    // if script item is a group..
                    if (el is ScriptGroup)
                    {
                        // Only ScriptGroup children are handled and other elements are ignored; a
                        // group whose type is neither RADIO nor CHECKBOX throws
                        // NotSupportedException out of this constructor.
                        HandleScriptGroup((ScriptGroup)el);
                    }
                }
            }
            else
            {
                /*
                 * No script specification applies to this device; run the default script.
                 */
                DevicePropFilterHelper dpfh = new DevicePropFilterHelper(device);

                // The same filter result also decides whether the run link gets a separator, so
                // the bar appears only when the info link follows it.
                this.m_deviceInfoLink.Visible = dpfh.DisplayDevice();
                this.m_deviceInfoLink.AutoSize = true;
                this.m_deviceInfoLink.Anchor = AnchorStyles.Left;

                string runTestText = MeldanixLocalization.GetString("AbstractDevicePage.runTest");
                bool useVerticalBar = dpfh.DisplayDevice();

                // Captures the constructor's device and parentCategoryNode, and reads m_script
                // only when clicked.
                Action action = delegate
                {
                    MainController.Instance.ActionManager.
                        Execute(new ShowScriptRunningPage(
                            new UIScriptContainer(new Script(m_script), device, parentCategoryNode)));
                };

                // Passes no extra arguments, so DynamicInvoke receives an empty array.
                this.AddRunTestLink(runTestText, useVerticalBar, action);

                if (this.m_deviceInfoLink.Visible)
                {
                    this.AddLinkColumn(this.m_deviceInfoLink);
                }
            }

            // Example: a disabled row holds [DISABLED, |]; after this step it holds only
            // [DISABLED].
            RemoveLastVerticalBar();
        }

        /// <summary>
        /// Single Test Constructor
        /// </summary>
        public TelrivoDeviceRow(CategoryNode categoryNode, CategoryNode parentCategoryNode)
            : this(ImageManager.GetImage32(categoryNode.icon()), categoryNode.title())
        {
            // No device is set, so the info link is never added and the launched container carries
            // a null device.
            m_parentCategoryNode = parentCategoryNode;
            m_script = categoryNode.script();
            m_device = null;
            // An empty description falls back to the node's own; a non-empty one is used as a
            // localization key and replaced by its lookup, which changes the script object
            // returned by the node.
            if (m_script.description() == "")
            {
                m_script.setDescription(categoryNode.description());
            }
            else
            {
                m_script.setDescription(MeldanixLocalization.GetString(m_script.description()));
            }

            // Remove Device Information
            this.m_deviceInfoLink.Visible = false;

            // Reads the fields when clicked, so it uses the description set above.
            Action action = delegate
            {
                MainController.Instance.ActionManager.
                    Execute(new ShowScriptRunningPage(
                        new UIScriptContainer(new Script(m_script), m_device, m_parentCategoryNode)));
            };

            string runTestText = MeldanixLocalization.GetString("AbstractDevicePage.runTest");
            // The two-argument overload always appends a separator; RemoveLastVerticalBar drops it
            // because it is the last control.
            this.AddRunTestLink(runTestText, action);

            RemoveLastVerticalBar();
        }

        /// <summary>
        /// Checks only the final control and removes at most one; any control whose Text is "|"
        /// counts as a separator.
        /// </summary>
        private void RemoveLastVerticalBar()
        {
            if (linkRow.Controls.Count > 0)
            {
                int index = linkRow.Controls.Count - 1;
                Control c = linkRow.Controls[index];
                if (c.Text == "|")
                {
                    linkRow.Controls.RemoveAt(index);
                }
            }
        }

        /// <summary>
        /// An auto-size column style must be added along with each control, or the new column would
        /// not size to its content.
        /// </summary>
        private void AddLinkColumn(Control c)
        {
            this.linkRow.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            this.linkRow.Controls.Add(c);
        }

        /// <summary>
        /// Defaults to a trailing separator; callers remove the last one afterwards.
        /// </summary>
        private void AddRunTestLink(string text, Delegate action, params object[] args)
        {
            this.AddRunTestLink(text, true, action, args);
        }

        /// <summary>
        /// With a null action the label is plain text with no hand cursor and no handler. The args
        /// array is captured when the link is added and passed to DynamicInvoke on every click.
        /// </summary>
        private void AddRunTestLink(string text, bool includeSeparator, Delegate action, params object[] args)
        {
            SmartLinkLabel l = new SmartLinkLabel();
            l.Text = text;
            l.AutoSize = true;
            l.Margin = new Padding(0);
            l.Padding = new Padding(0);
            l.Anchor = AnchorStyles.Left;

            if (action != null)
            {
                l.Cursor = Cursors.Hand;
                l.Click += delegate {
                    action.DynamicInvoke(args);
                };
            }
            this.AddLinkColumn(l);

            if (includeSeparator)
            {
                SmartLabel vertBar = new SmartLabel();
                vertBar.AutoSize = true;
                vertBar.Text = "|";
                vertBar.Margin = new Padding(0);
                vertBar.Padding = new Padding(0, 3, 0, 3);
                vertBar.Anchor = AnchorStyles.Left;

                this.AddLinkColumn(vertBar);
            }
        }

        /// <summary>
        /// Opens a modal dialog for m_device; the link is only reachable in the default-script
        /// branch, where a device is set.
        /// </summary>
        private void m_deviceInfoLink_Click(object sender, System.EventArgs e)
        {
            new DeviceInfoDialog(m_device).ShowDialog();
        }

        /// <summary>
        /// Dispatches on group type; any other type fails the whole row construction with an
        /// exception.
        /// </summary>
        private void HandleScriptGroup(ScriptGroup scriptGroup)
        {
            if (scriptGroup.Type == ScriptGroup.ScriptGroupType.RADIO)
            {
                this.HandleRadioScriptSpecElement(scriptGroup);
            }
            else if (scriptGroup.Type == ScriptGroup.ScriptGroupType.CHECKBOX)
            {
                this.HandleCheckBoxScriptSpecElement(scriptGroup);
            }
            else
            {
                throw new System.NotSupportedException("Unexpected script group type");
            }
        }

        /// <summary>
        /// Each non-global container that has tests becomes its own "run test &lt;name&gt;" link;
        /// global containers that have tests are only collected, and containers without tests are
        /// skipped.
        /// </summary>
        private void HandleRadioScriptSpecElement(ScriptGroup scriptGroup)
        {
            foreach (IScriptSpecificationElement el in scriptGroup.Children)
            {
                if (el is ScriptContainer)
                {
                    // Declared inside the loop, so it is always null at the check below and each
                    // link gets its own delegate bound to its own scriptContainer.
                    Action action = null;
                    ScriptContainer scriptContainer = (ScriptContainer)el;
                    if (this.HasTests(scriptContainer))
                    {
                        if (scriptContainer.Global)
                        {
                            globalScripts.Add(scriptContainer);
                        }
                        else
                        {
                            Dictionary<string, string> args = new Dictionary<string, string>();
                            args.Add("TestName", scriptContainer.Name);
                            string display = MeldanixLocalization.GetString("AbstractDevicePage.runTestProperName", args);
                            if (action == null)
                            {
                                action = delegate
                                {
                                    // Order of the launched script: a copy of this container's
                                    // script, restricted to m_device when it is locked, followed
                                    // by each global script restricted the same way, in collection
                                    // order.
                                    Script testScript = new Script(scriptContainer.Script);
                                    testScript = ScriptUtility.RestrictToDevice(testScript, scriptContainer.LockToDevice ? m_device : null);
                                    foreach (ScriptContainer g in globalScripts)
                                    {
                                        testScript = ScriptUtility.Append(testScript, ScriptUtility.RestrictToDevice(g.Script, g.LockToDevice ? m_device : null));
                                    }
                                    MainController.Instance.ActionManager.
                                        Execute(new ShowScriptRunningPage(
                                        new UIScriptContainer(testScript, m_device, m_parentCategoryNode)));
                                };
                            }

                            // Every link gets a separator; only the last one in the strip is
                            // stripped later.
                            this.AddRunTestLink(display, action);
                        }
                    }
                }
            }

            // Zero means no earlier group and no link in this one added anything to linkRow, for
            // example when every container here is global or has no tests.
            if (this.linkRow.Controls.Count == 0)
            {
                if (this.globalScripts.Count != 0)
                {
                    string runTestText = MeldanixLocalization.GetString("AbstractDevicePage.runTest");

                    Action action = delegate
                    {
                        // Starts from an empty Script, so only the global scripts run.
                        Script testScript = new Script();

                        foreach (ScriptContainer g in globalScripts)
                        {
                            testScript = ScriptUtility.Append(testScript, ScriptUtility.RestrictToDevice(g.Script, g.LockToDevice ? m_device : null));
                        }
                        MainController.Instance.ActionManager.
                            Execute(new ShowScriptRunningPage(
                                new UIScriptContainer(testScript, m_device, m_parentCategoryNode)));
                    };

                    this.AddRunTestLink(runTestText, action);
                }
                else
                {
                    // Neither a link nor a global exists, so the row shows a disabled entry.
                    this.AddRunTestLink(MeldanixLocalization.GetString("DISABLED"), null, null);
                }
            }
        }

        /// <summary>
        /// Each button gets a new auto-size column and goes into the column whose index is the
        /// current control count, so Run, Run all and Cancel land in columns 0, 1 and 2 of row 0.
        /// </summary>
        private static void AddButtonToFloatingTable(SmartButton button, DoubleBufferedTableLayoutPanel tlp, string text)
        {
            button.Margin = new Padding(5, 0, 5, 0);
            button.Padding = new Padding(5, 3, 5, 3);
            button.AutoSize = true;
            button.Text = text;
            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            tlp.Controls.Add(button, tlp.Controls.Count, 0);
        }
        /// <summary>
        /// Lays out a panel filling the row, with the button table docked right and a checkbox
        /// table below it; a prompt label goes into linkRow. The checkboxes list is shared by the
        /// button handlers, the checkbox clicks and the fallback links added here.
        /// </summary>
        private void HandleCheckBoxScriptSpecElement(ScriptGroup scriptGroup)
        {
            List<CheckBox> checkboxes = new List<CheckBox>();

            DoubleBufferedPanel pnlButtons = new DoubleBufferedPanel();
            pnlButtons.Dock = DockStyle.Fill;

            DoubleBufferedPanel pnlFloat = new DoubleBufferedPanel();
            pnlFloat.AutoSize = true;
            pnlFloat.Dock = DockStyle.Right;

            DoubleBufferedTableLayoutPanel tlpFloat = new DoubleBufferedTableLayoutPanel();
            tlpFloat.Controls.Clear();
            tlpFloat.GrowStyle = TableLayoutPanelGrowStyle.AddColumns;
            tlpFloat.AutoSize = true;
            tlpFloat.Dock = DockStyle.Fill;

            SmartButton btnRunSelectedTests = new SmartButton();
            AddButtonToFloatingTable(btnRunSelectedTests, tlpFloat, MeldanixLocalization.GetString("AbstractDevicePage.runTest"));


            SmartButton btnRunAllTests = new SmartButton();
            AddButtonToFloatingTable(btnRunAllTests, tlpFloat, MeldanixLocalization.GetString("AbstractTestConfirmationPage.runAllTestsButton"));

            SmartButton btnCancel = new SmartButton();
            AddButtonToFloatingTable(btnCancel, tlpFloat, MeldanixLocalization.GetString("AbstractTestConfirmationPage.cancel"));

            // Global scripts always come first, then every checked checkbox that carries a
            // ScriptContainer in list order; the untagged default-test checkbox adds nothing
            // because the globals are already included.
            btnRunSelectedTests.Click += delegate
            {

                Script testScript = new Script();
                foreach (ScriptContainer g in globalScripts)
                {
                    testScript = ScriptUtility.Append(testScript, ScriptUtility.RestrictToDevice(g.Script, g.LockToDevice ? m_device : null));
                }

                foreach (CheckBox o in checkboxes)
                {
                    ScriptContainer sc = o.Tag as ScriptContainer;
                    if (sc != null && o.Checked)
                    {
                        testScript = ScriptUtility.Append(testScript, ScriptUtility.RestrictToDevice(sc.Script, sc.LockToDevice ? m_device : null));
                    }
                }
                MainController.Instance.ActionManager.
                    Execute(new ShowScriptRunningPage(
                        new UIScriptContainer(testScript, m_device, m_parentCategoryNode)));

            };

            // Same as Run selected but ignores check state, so every tagged container runs after
            // the globals.
            btnRunAllTests.Click += delegate
            {
                Script testScript = new Script();
                foreach (ScriptContainer g in globalScripts)
                {
                    testScript = ScriptUtility.Append(testScript, ScriptUtility.RestrictToDevice(g.Script, g.LockToDevice ? m_device : null));
                }

                foreach (CheckBox o in checkboxes)
                {
                    ScriptContainer sc = o.Tag as ScriptContainer;
                    if (sc != null)
                    {
                        testScript = ScriptUtility.Append(testScript, ScriptUtility.RestrictToDevice(sc.Script, sc.LockToDevice ? m_device : null));
                    }
                }
                MainController.Instance.ActionManager.
                    Execute(new ShowScriptRunningPage(
                        new UIScriptContainer(testScript, m_device, m_parentCategoryNode)));
            };

            btnCancel.Click += delegate
            {
                // Don't do anything
            };
            pnlFloat.Controls.Add(tlpFloat);
            pnlButtons.Controls.Add(pnlFloat);

            SmartLabel lblSelectTest = new SmartLabel();
            lblSelectTest.Text = MeldanixLocalization.GetString("AbstractDevicePage.selectTestOptions");
            lblSelectTest.AutoSize = true;
            lblSelectTest.Margin = new Padding(0);
            lblSelectTest.Padding = new Padding(0);
            lblSelectTest.Anchor = AnchorStyles.Left;
            // Once this label is in linkRow, a later radio group sees a non-zero count and skips
            // its globals-only or disabled fallback.
            this.AddLinkColumn(lblSelectTest);

            // Goes into the next free cell of the two-row table.
            deviceTableLinks.Controls.Add(pnlButtons);

            //Tests
            TableLayoutPanel tlpTests = new TableLayoutPanel();
            tlpTests.Controls.Clear();
            tlpTests.AutoSize = true;
            tlpTests.GrowStyle = TableLayoutPanelGrowStyle.AddRows;
            // Top-level containers get no indent. Nested groups below get a bold heading and a
            // 20-pixel indent, and only one level deep: AddCheckboxGroup reads only
            // ScriptContainer children.
            this.AddCheckboxGroup(scriptGroup, tlpTests, btnRunSelectedTests, checkboxes, 0);

            //Add section groups
            foreach (IScriptSpecificationElement child in scriptGroup.Children)
            {
                if (child is ScriptGroup)
                {
                    ScriptGroup group = child as ScriptGroup;
                    SmartLabel lblGroup = new SmartLabel();
                    lblGroup.AutoSize = true;
                    lblGroup.Text = group.Name;
                    lblGroup.SmartFont = new meldanix.views.custom.utilities.SmartFont(meldanix.views.custom.utilities.SmartFontStyle.BOLD);
                    tlpTests.Controls.Add(lblGroup);
                    // The heading is taken out again when the group added no checkbox, for example
                    // a group holding only globals after the placeholder already exists.
                    if (!this.AddCheckboxGroup(group, tlpTests, btnRunSelectedTests, checkboxes, 20))
                    {
                        tlpTests.Controls.Remove(lblGroup);
                    }
                }
            }

            // Makes sure something starts checked. Note that the first checkbox may be the
            // disabled default-test placeholder.
            bool isChecked = false;

            foreach (CheckBox cb1 in checkboxes)
            {
                if (cb1.Checked)
                {
                    isChecked = true;
                }
            }
            if (!isChecked && checkboxes.Count > 0)
            {
                // Setting Checked in code does not raise Click, so CheckRunButtonEnable is not run
                // here.
                checkboxes[0].Checked = true;
            }

            // With at most one checkbox an extra link is added to linkRow. When globals exist, it
            // runs only the globals. When there are none, one checkbox must be a tagged container,
            // since the placeholder is only made with a global. With zero checkboxes the row shows
            // a disabled entry.
            if (checkboxes.Count <= 1)
            {
                if (globalScripts.Count != 0)
                {
                    string runTestText = MeldanixLocalization.GetString("AbstractDevicePage.runTest");

                    Action action = delegate
                    {
                        Script testScript = new Script();

                        foreach (ScriptContainer g in globalScripts)
                        {
                            testScript = ScriptUtility.Append(testScript, ScriptUtility.RestrictToDevice(g.Script, g.LockToDevice ? m_device : null));
                        }
                        MainController.Instance.ActionManager.
                            Execute(new ShowScriptRunningPage(
                                new UIScriptContainer(testScript, m_device, m_parentCategoryNode)));
                    };

                    this.AddRunTestLink(runTestText, action);
                }
                else if (checkboxes.Count == 1)
                {
                    string runTestText = MeldanixLocalization.GetString("AbstractDevicePage.runTest");

                    Action action = delegate
                    {
                        Script testScript = new Script();
                        // Safe to use without a null check because of the placeholder rule above:
                        // this sole checkbox always has a Tag.
                        ScriptContainer sc = checkboxes[0].Tag as ScriptContainer;
                        testScript = ScriptUtility.Append(testScript, ScriptUtility.RestrictToDevice(sc.Script, sc.LockToDevice ? m_device : null));
                        MainController.Instance.ActionManager.
                            Execute(new ShowScriptRunningPage(
                                new UIScriptContainer(testScript, m_device, m_parentCategoryNode)));
                    };

                    this.AddRunTestLink(runTestText, action);
                }
                else
                {
                    this.AddRunTestLink(MeldanixLocalization.GetString("DISABLED"), null, null);
                }
            }

            // Added after pnlFloat, so the checkbox table sits in the same fill panel as the
            // docked button table.
            pnlButtons.Controls.Add(tlpTests);
            pnlButtons.AutoSize = true;
        }

        /// <summary>
        /// Returns true when it added at least one control to tlpTests. Example: a group with two
        /// locked containers for another device adds nothing and returns false.
        /// </summary>
        private bool AddCheckboxGroup(ScriptGroup scriptGroup, TableLayoutPanel tlpTests, SmartButton button, List<CheckBox> checkboxes, int indent)
        {
            int initialCount = tlpTests.Controls.Count;
            foreach (IScriptSpecificationElement child in scriptGroup.Children)
            {
                if (child is ScriptContainer)
                {
                    ScriptContainer scriptContainer = (ScriptContainer)child;
                    if (HasTests(scriptContainer))
                    {
                        if (scriptContainer.Global)
                        {
                            // Only the first global across the whole row makes a placeholder; it
                            // is unchecked, disabled, untagged and not indented, and it stands for
                            // all globals.
                            if (globalScripts.Count == 0)
                            {
                                CheckBox cb = new CheckBox();
                                cb.AutoSize = true;
                                cb.Text = MeldanixLocalization.GetString("AbstractDevicePage.defaultTest");
                                cb.Dock = DockStyle.Left;
                                cb.Margin = new Padding(3); //default
                                cb.CheckState = CheckState.Unchecked;
                                cb.Enabled = false;
                                tlpTests.Controls.Add(cb);
                                checkboxes.Add(cb);
                            }
                            // Every global that has tests is collected, even when no checkbox is
                            // made for it.
                            globalScripts.Add(scriptContainer);
                        }
                        else
                        {
                            CheckBox cb = new CheckBox();
                            cb.AutoSize = true;
                            cb.Text = scriptContainer.Name;
                            cb.Dock = DockStyle.Left;
                            // The initial state comes from the container; the first-checkbox
                            // default in the caller applies only when none start checked.
                            cb.Checked = scriptContainer.Checked;
                            cb.Margin = new Padding(3); //default
                            cb.Padding = new Padding(indent, 0, 0, 0);
                            cb.Tag = scriptContainer;
                            // Both checked and unchecked clicks re-run the same check so the
                            // Run-selected button tracks whether anything is ticked.
                            cb.Click += delegate
                            {
                                if (cb.CheckState == CheckState.Checked)
                                {
                                    CheckRunButtonEnable(checkboxes, button);
                                }
                                else if (cb.CheckState == CheckState.Unchecked)
                                {
                                    CheckRunButtonEnable(checkboxes, button);
                                }

                            };
                            tlpTests.Controls.Add(cb);
                            checkboxes.Add(cb);
                        }
                    }
                }
            }
            return tlpTests.Controls.Count > initialCount;
        }

        /// <summary>
        /// Example: if all boxes are cleared the button is disabled; ticking any one box enables it
        /// again.
        /// </summary>
        private static void CheckRunButtonEnable(List<CheckBox> checkboxes, Button b1)
        {
            b1.Enabled = false;
            foreach (CheckBox cb1 in checkboxes)
            {
                if (cb1.Checked)
                {
                    b1.Enabled = true;
                }

            }
        }

        /// <summary>
        /// An unlocked container with at least one test run spec counts. A locked one counts only
        /// when a spec's device guid equals m_device's. Zero specs, or a null m_device with a lock,
        /// gives false, so such a container gets no link, no checkbox and no place among the
        /// globals.
        /// </summary>
        private bool HasTests(ScriptContainer scriptContainer)
        {
            Script script = scriptContainer.Script;

            bool lockToDevice = scriptContainer.LockToDevice;
            for (uint i = 0; i < script.testRunSpecCount(); i++)
            {
                if (!lockToDevice || (m_device != null && script.testRunSpecAtIndex(i).device().guid() == m_device.guid()))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Disposes the designer container, which also owns the two table panels constructed with
        /// it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the icon at the origin, and the two-row link table at (36,4) with
        /// linkRow docked left in row 1, growing by columns from one starting column.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.deviceImage = new System.Windows.Forms.PictureBox();
            this.deviceTableLinks = new meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel(this.components);
            this.linkRow = new meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.deviceImage)).BeginInit();
            this.deviceTableLinks.SuspendLayout();
            this.SuspendLayout();
            // 
            // deviceImage
            // 
            this.deviceImage.Location = new System.Drawing.Point(0, 0);
            this.deviceImage.Margin = new System.Windows.Forms.Padding(0);
            this.deviceImage.Name = "deviceImage";
            this.deviceImage.Size = new System.Drawing.Size(32, 32);
            this.deviceImage.TabIndex = 0;
            this.deviceImage.TabStop = false;
            // 
            // deviceTableLinks
            // 
            this.deviceTableLinks.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.deviceTableLinks.AutoSize = true;
            this.deviceTableLinks.ColumnCount = 1;
            this.deviceTableLinks.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.deviceTableLinks.Controls.Add(this.linkRow, 0, 1);
            this.deviceTableLinks.Location = new System.Drawing.Point(36, 4);
            this.deviceTableLinks.Margin = new System.Windows.Forms.Padding(0);
            this.deviceTableLinks.Name = "deviceTableLinks";
            this.deviceTableLinks.RowCount = 2;
            this.deviceTableLinks.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.deviceTableLinks.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.deviceTableLinks.Size = new System.Drawing.Size(762, 36);
            this.deviceTableLinks.TabIndex = 1;
            // 
            // linkRow
            // 
            this.linkRow.AutoSize = true;
            this.linkRow.ColumnCount = 1;
            this.linkRow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.linkRow.Dock = System.Windows.Forms.DockStyle.Left;
            this.linkRow.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.AddColumns;
            this.linkRow.Location = new System.Drawing.Point(0, 18);
            this.linkRow.Margin = new System.Windows.Forms.Padding(0);
            this.linkRow.Name = "linkRow";
            this.linkRow.RowCount = 1;
            this.linkRow.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.linkRow.Size = new System.Drawing.Size(0, 18);
            this.linkRow.TabIndex = 0;
            // 
            // TelrivoDeviceRow
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.deviceTableLinks);
            this.Controls.Add(this.deviceImage);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "TelrivoDeviceRow";
            this.Size = new System.Drawing.Size(801, 40);
            ((System.ComponentModel.ISupportInitialize)(this.deviceImage)).EndInit();
            this.deviceTableLinks.ResumeLayout(false);
            this.deviceTableLinks.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
