/*
 * Builds a WinForms selector from a script specification and keeps one composed asapi.Script in
 * step with what the user picks. The constructor walks the specification's top-level groups: radio
 * groups become mutually exclusive buttons, check groups become checkboxes that may nest inside
 * group boxes, and regular groups build the script at once with no controls. Every selection
 * change rebuilds the script from the chosen containers plus all containers marked global, keeping
 * only test run specs that are unlocked or belong to the given device. Then it raises
 * OnScriptChanged. All groups share the same script, flags, display text and main panel, so a
 * later group can overwrite what an earlier one built.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using meldanix.helpers.externalinterfaces;
using meldanix.models.script.conditionalscripts;
using meldanix.views.custom.controls;
using asapi;
using meldanix.views.custom.utilities;
using meldanix.models.properties;
using System;

namespace formsview.views.pages.testing.scriptconfirmation {

    /// <summary>
    /// A smartly generated control that displays a scriptspecification in a reasonable form for
    /// the user to select from. In the case of radio buttons, the first one is automatically
    /// selected.
    /// </summary>
    internal class ScriptSpecificationControl : UserControl {
        /// <summary>
        /// The composed script. Each rebuild assigns a new instance, so a reference taken earlier
        /// does not see later selections.
        /// </summary>
        public asapi.Script Script {
            get { return script; }
        }

        /// <summary>
        /// True when any container that went into the current script is time based; the flags are
        /// ORed across containers.
        /// </summary>
        public bool TimeBased {
            get { return timeBased; }
        }

        /// <summary>
        /// Same OR rule as TimeBased, but not passed through OnScriptChanged, so subscribers read
        /// it here.
        /// </summary>
        public bool Windowed {
            get { return windowed; }
        }

        /// <summary>
        /// Cleared when a radio or check group leaves too few rows to be worth showing; the main
        /// panel is hidden in that case.
        /// </summary>
        public bool DisplayPanel {
            get { return displayPanel; }
            private set { displayPanel = value; }
        }

        /// <summary>
        /// Names of the current selection: the radio button text, or checked checkbox texts joined
        /// with ", ".
        /// </summary>
        public string DisplayString {
            get {
                return displayString;
            }
        }

        /// <summary>
        /// Used to report containers whose pass count disagrees with the first one chosen.
        /// </summary>
        private static MeldanixLog LOG = MeldanixLog.GetLogger(typeof(ScriptSpecificationControl));

        /// <summary>
        /// Receives the newly composed script and its time-based flag after each rebuild, unless
        /// updates are suppressed.
        /// </summary>
        public delegate void ScriptChanged(asapi.Script newScript, bool timeBased);
        public event ScriptChanged OnScriptChanged;

        /// <summary>
        /// Description given to every script rebuilt from checkboxes; set from the check group
        /// being built.
        /// </summary>
        private string checkboxScriptName;
        /// <summary>
        /// Containers flagged Global; their test run specs go first in every radio or checkbox
        /// rebuild, whatever is selected.
        /// </summary>
        private List<ScriptContainer> globalScripts = new List<ScriptContainer>();
        /// <summary>
        /// Checkboxes in creation order, each with its ScriptContainer in Tag; rebuilds walk this
        /// list in the same order.
        /// </summary>
        private List<CheckBox> checkBoxSpecifications = new List<CheckBox>();
        private List<SmartRadioButton> radioButtonSpecifications = new List<SmartRadioButton>();

        private ScriptSpecification scriptSpec;
        private asapi.Device device;
        private asapi.Script script;
        private bool timeBased;
        private bool windowed;
        /// <summary>
        /// Turned off during check-all and uncheck-all so that each checkbox's change does not
        /// raise its own event.
        /// </summary>
        private bool updatesEnabled = true;
        private bool displayPanel = true;
        private string displayString = "";

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="device">The device to add to the tests (if applicable) Note that it can be null in the case of the report card</param>
        public ScriptSpecificationControl(ScriptSpecification scriptSpecification, asapi.Device device) {
            // The designer sets RowCount to 1 with two row styles. Both are reset below so row
            // numbers count only the rows this constructor adds.
            InitializeComponent();

            scriptSpec = scriptSpecification;
            this.device = device;
            this.script = new asapi.Script();

            mainTableLayout.RowCount = 0;
            mainTableLayout.RowStyles.Clear();
            mainTableLayout.SuspendLayout();

            String scriptSpecificationKey = scriptSpecification.Key;
            if (scriptSpecification.ShowCheckAll) {
                AddCheckUncheckLinkLabels(mainTableLayout);
            }

            // Children that are not ScriptGroup are skipped. Groups are handled in order, and each
            // may replace the shared script.
            foreach (IScriptSpecificationElement child in scriptSpecification.Children) {
                //Only care about non-can't be present script groups, they contain the scripts.
                if (child is ScriptGroup) { HandleScriptGroup((ScriptGroup)child); }
            }

            //see if any checkboxes are checked, if not, then set the first one to checked
            {
                // The flag turns true as soon as any checkbox is checked, so the first checkbox is
                // forced on only when none are. That raises CheckedChanged and rebuilds the
                // script.
                bool noneChecked = false;
                foreach (CheckBox checkbox in checkBoxSpecifications) {
                    if (checkbox.Checked) {
                        noneChecked = true;
                    }
                }
                if (!noneChecked && checkBoxSpecifications.Count > 0) {
                    checkBoxSpecifications[0].Checked = true;
                }
            }

            //see if any radiobuttons are checked, if not, then set the first one to checked
            {
                // Same rule for radio buttons: checking the first one fires its handler, which
                // replaces the script with that container's tests.
                bool noneChecked = false;
                foreach (RadioButton checkbox in radioButtonSpecifications) {
                    if (checkbox.Checked) {
                        noneChecked = true;
                    }
                }
                if (!noneChecked && radioButtonSpecifications.Count > 0) {
                    radioButtonSpecifications[0].Checked = true;
                }
            }

                // Pairs with the SuspendLayout above so the rows added during construction are
                // laid out in one pass.
                mainTableLayout.ResumeLayout();
        }

        /// <summary>
        /// Adds a one-row strip "CheckAll - UncheckAll" as the main panel's first row.
        /// </summary>
        private void AddCheckUncheckLinkLabels(DoubleBufferedTableLayoutPanel mainTable) {
            DoubleBufferedTableLayoutPanel table = new DoubleBufferedTableLayoutPanel();
            table.ColumnCount = 3;
            table.RowCount = 1;
            table.Padding = new System.Windows.Forms.Padding(0, 3, 3, 3);
            table.AutoSize = true;

            SmartLinkLabel outLabel = new SmartLinkLabel();
            outLabel.Text = MeldanixLocalization.GetString("CheckAll");
            outLabel.LinkClicked += CheckAllClicked;
            outLabel.AutoSize = true;
            outLabel.SmartFont = new SmartFont(SmartFontSize.EXTRA_SMALL);
            table.Controls.Add(outLabel, 0, 0);

            table.Controls.Add(outLabel);
            SmartLabel outLabel2 = new SmartLabel();
            outLabel2.Text = " - ";
            outLabel2.AutoSize = true;
            outLabel2.SmartFont = new SmartFont(SmartFontSize.EXTRA_SMALL);
            table.Controls.Add(outLabel2, 1, 0);

            outLabel = new SmartLinkLabel();
            outLabel.Text = MeldanixLocalization.GetString("UncheckAll");
            outLabel.AutoSize = true;
            outLabel.LinkClicked += UncheckAllClicked;
            outLabel.SmartFont = new SmartFont(SmartFontSize.EXTRA_SMALL);
            table.Controls.Add(outLabel, 2, 0);

            // RowCount is raised first and then used as the row index. Later radio and checkbox
            // rows follow the same pattern, so RowCount also counts this strip.
            mainTable.RowCount++;
            mainTable.Controls.Add(table, 0, mainTable.RowCount);
        }

        /// <summary>
        /// Sets every checkbox with events suppressed. Each change still rebuilds the script, but
        /// only one OnScriptChanged is raised at the end, carrying the last rebuild. The event
        /// fires even if no box changed.
        /// </summary>
        private void CheckAllClicked(object sender, EventArgs e) {
            updatesEnabled = false;
            SetAllChildCheckBoxValues(true, mainTableLayout);
            updatesEnabled = true;
            FireScriptChangedEvent();
        }
        /// <summary>
        /// Recurses into every control that is not a SmartCheckBox, such as group boxes and their
        /// inner tables, so nested checkboxes are reached too.
        /// </summary>
        private void SetAllChildCheckBoxValues(bool value, Control container) {
            foreach (Control c in container.Controls) {
                if (c is SmartCheckBox) {
                    (c as SmartCheckBox).Checked = value;
                } else {
                    SetAllChildCheckBoxValues(value, c);
                }
            }
        }
        private void UncheckAllClicked(object sender, EventArgs e) {
            updatesEnabled = false;
            SetAllChildCheckBoxValues(false, mainTableLayout);
            updatesEnabled = true;
            FireScriptChangedEvent();
        }


        /// <summary>
        /// Handles the script group.
        /// </summary>
        /// <param name="scriptGroup">The script group.</param>
        private void HandleScriptGroup(ScriptGroup scriptGroup) {
            ScriptGroup group = scriptGroup;
            if (group.Type == ScriptGroup.ScriptGroupType.RADIO) {
                HandleRadioScriptSpecElement(group, mainTableLayout);
            } else if (group.Type == ScriptGroup.ScriptGroupType.CHECK) {
                HandleCheckBoxScriptSpecElement(group, mainTableLayout);
            } else if (group.Type == ScriptGroup.ScriptGroupType.GROUP) {
                HandleGroupScriptSpecElement(group);
            } else if (group.Type == ScriptGroup.ScriptGroupType.REGULAR) {
                HandleRegularScriptElement(group);
            }
        }

        /// <summary>
        /// Builds the script from every applicable container of a regular group.
        /// </summary>
        /// <param name="sgelement">The sgelement.</param>
        private void HandleRegularScriptElement(ScriptGroup sgelement) {
            script = new asapi.Script();
            script.setDescription(sgelement.Name);
            bool firstElement = false;
            timeBased = false;
            windowed = false;
            foreach (IScriptSpecificationElement child in sgelement.Children) {
                if (child is ScriptGroup) {
                    throw new System.ApplicationException("Sub-Script groups not implemented for regular groups");
                }
                if (child is ScriptContainer) {
                    ScriptContainer scriptContainer = (ScriptContainer)child;

                    bool passes = false;
                    // A container qualifies if it has at least one spec and is unlocked, or if any
                    // spec's device guid matches this control's device. An empty script never
                    // qualifies.
                    for (uint device = 0; device < scriptContainer.Script.testRunSpecCount(); device++) {
                        if (!scriptContainer.LockToDevice) {
                            passes = true;
                        } else if (this.device != null && scriptContainer.Script.testRunSpecAtIndex(device).device().guid() == this.device.guid()) {
                            passes = true;
                        }

                    }

                    if (passes) {
                        timeBased = timeBased || scriptContainer.TimeBased;
                        windowed = windowed || scriptContainer.Windowed;

                        // The first qualifying container sets the pass count. For example, passes
                        // 3 then 5 gives a script with 3 passes and one logged error for the 5.
                        if (firstElement && script.passes() != scriptContainer.Script.passes()) {
                            LOG.Error("Different pass count found (" + scriptContainer.Script.passes() + "), using original value (" + script.passes() + ")");
                        } else if (!firstElement) {
                            script.setPasses(scriptContainer.Script.passes());
                            firstElement = true;
                        }

                        AddToScript(script, scriptContainer.Script, scriptContainer.LockToDevice);
                    }
                }
            }
        }

        private void HandleRadioScriptSpecElement(ScriptGroup sgelement, TableLayoutPanel currentPanel) {
            foreach (IScriptSpecificationElement child in sgelement.Children) {
                if (child is ScriptGroup) {
                    throw new System.ApplicationException("Sub-Script groups not implemented for radio buttons");
                }
                if (child is ScriptContainer) {
                    ScriptContainer scriptContainer = (ScriptContainer)child;
                    // Containers with nothing usable for this device get no button and are not
                    // counted as global.
                    if (HasTests(scriptContainer)) {
                        if (scriptContainer.Global) {
                            globalScripts.Add(scriptContainer);
                        } else {
                            SmartRadioButton radioButton = new SmartRadioButton();
                            radioButton.AutoSize = true;
                            radioButton.Text = scriptContainer.Name;
                            radioButton.Tag = scriptContainer;
                            radioButtonSpecifications.Add(radioButton);
                            // Checked is set before the handler is attached, so state is applied
                            // here directly. ReplaceScriptWith only includes globals collected so
                            // far at this point.
                            if (scriptContainer.Checked) {
                                radioButton.Checked = true;
                                displayString = radioButton.Text;
                                timeBased = scriptContainer.TimeBased;
                                windowed = scriptContainer.Windowed;
                                ReplaceScriptWith(scriptContainer.Script, scriptContainer.LockToDevice);
                            }
                            radioButton.CheckedChanged += new System.EventHandler(this.ScriptRadioButton_CheckedChanged);
                            // All radio buttons go into the same main panel, so WinForms makes
                            // them mutually exclusive.
                            currentPanel.RowCount++;
                            currentPanel.Controls.Add(radioButton, 0, currentPanel.RowCount);
                        }
                    }
                }
            }

            //if the tablelayout is empty, just don't display it at all
            //if it only has one radiobutton, just ignore the radiobutton and set it to check, no use
            //confirming the only option
            if (currentPanel.RowCount <= 1) {
                displayPanel = false;
                currentPanel.Visible = false;
                if (currentPanel.Controls.Count == 1) {
                    RadioButton radioButton = currentPanel.Controls[0] as RadioButton;
                    if (radioButton != null && !radioButton.Checked) {
                        // Raises CheckedChanged, which replaces the script with this button's
                        // container.
                        radioButton.Checked = true;
                    }
                }
            }
        }

        private void HandleCheckBoxScriptSpecElement(ScriptGroup sgelement, TableLayoutPanel currentPanel) {
            // Later rebuilds use this name as the script description.
            checkboxScriptName = sgelement.Name;
            foreach (IScriptSpecificationElement child in sgelement.Children) {
                if (child is ScriptGroup) {
                    HandleCheckBoxSubScriptGroup((ScriptGroup)child, currentPanel);
                } else if (child is ScriptContainer) {
                    ScriptContainer scriptContainer = (ScriptContainer)child;
                    HandleCheckBoxScriptContainer(scriptContainer, currentPanel);
                }
            }

            //if the table layout is empty just don't display it at all
            if (currentPanel.RowCount == 0) {
                displayPanel = false;
                currentPanel.Visible = false;
            }
        }

        /// <summary>
        /// Wraps a nested group in a group box with its own table and fills it recursively. The box
        /// is added only if its table got controls, so empty subgroups, including ones made empty
        /// by empty children, are dropped.
        /// </summary>
        private void HandleCheckBoxSubScriptGroup(ScriptGroup scriptGroup, TableLayoutPanel currentPanel) {
            SmartGroupBox groupBox = new SmartGroupBox();
            groupBox.Text = scriptGroup.Name;
            groupBox.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            groupBox.AutoSize = true;
            groupBox.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            groupBox.Margin = new Padding(5, 5, 5, 5);
            TableLayoutPanel tableLayoutPanel = new TableLayoutPanel();
            tableLayoutPanel.Padding = new Padding(15);
            tableLayoutPanel.AutoSize = true;
            tableLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanel.RowCount = 1;
            groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            groupBox.Controls.Add(tableLayoutPanel);
            foreach (IScriptSpecificationElement child in scriptGroup.Children) {
                if (child is ScriptGroup) {
                    HandleCheckBoxSubScriptGroup((ScriptGroup)child, tableLayoutPanel);
                } else if (child is ScriptContainer) {
                    HandleCheckBoxScriptContainer((ScriptContainer)child, tableLayoutPanel);
                }
            }

            if (tableLayoutPanel.Controls.Count > 0) {
                currentPanel.RowCount++;
                currentPanel.Controls.Add(groupBox, 0, currentPanel.RowCount);
            }
        }

        private void HandleCheckBoxScriptContainer(ScriptContainer scriptContainer, TableLayoutPanel currentPanel) {
            if (!HasTests(scriptContainer)) {
                return;
            }
            if (scriptContainer.Global) {
                globalScripts.Add(scriptContainer);
                // Rebuilds at once so the new global's specs are in the current script, even with
                // no checkbox checked.
                UpdateCheckBoxScripts();
            } else {
                SmartCheckBox cbSpec = new SmartCheckBox();
                cbSpec.AutoSize = true;
                if (scriptContainer.Name == string.Empty) {
                    // HasTests only returns true from inside its loop, so at least one spec exists
                    // at index 0.
                    cbSpec.Text = scriptContainer.Script.testRunSpecAtIndex(0).test().localizedName();
                } else {
                    cbSpec.Text = scriptContainer.Name;
                }
                cbSpec.Tag = scriptContainer;
                checkBoxSpecifications.Add(cbSpec);
                // Checked is set before the handler is attached, so the rebuild is called
                // directly. That rebuild also recomputes displayString from all checked boxes.
                if (scriptContainer.Checked) {
                    cbSpec.Checked = true;
                    displayString += (displayString == "" ? "" : ", ") + cbSpec.Text;
                    UpdateCheckBoxScripts();
                }
                cbSpec.CheckedChanged += new EventHandler(this.ScriptCheckBox_CheckedChanged);
                currentPanel.RowCount++;
                currentPanel.Controls.Add(cbSpec, 0, currentPanel.RowCount);
            }
        }

        /// <summary>
        /// GROUP-type groups produce no controls and leave the script unchanged.
        /// </summary>
        private void HandleGroupScriptSpecElement(ScriptGroup sgelement) {
        }

        private void ScriptRadioButton_CheckedChanged(object sender, EventArgs e) {
            RadioButton myRadioButton = (RadioButton)sender;
            // WinForms raises CheckedChanged on both the button losing the check and the one
            // gaining it. Only the newly checked one rebuilds.
            if (myRadioButton.Checked) {
                timeBased = ((ScriptContainer)myRadioButton.Tag).TimeBased;
                windowed = ((ScriptContainer)myRadioButton.Tag).Windowed;
                displayString = myRadioButton.Text;
                ReplaceScriptWith(((ScriptContainer)myRadioButton.Tag).Script, ((ScriptContainer)myRadioButton.Tag).LockToDevice);
            }
        }

        private void ScriptCheckBox_CheckedChanged(object sender, EventArgs e) {
            UpdateCheckBoxScripts();
        }

        /// <summary>
        /// Rebuilds from scratch: global specs first, then each checked box in list order. The pass
        /// count comes from the first checked box. With no box checked, the pass count is left as a
        /// new Script has it.
        /// </summary>
        private void UpdateCheckBoxScripts() {
            bool firstElement = false;
            script = new asapi.Script();
            timeBased = false;
            windowed = false;
            displayString = "";
            script.setDescription(checkboxScriptName);
            foreach (ScriptContainer globalContainer in globalScripts) {
                AddToScript(script, globalContainer.Script, globalContainer.LockToDevice);
            }

            foreach (CheckBox cb in checkBoxSpecifications) {
                if (cb.Checked) {
                    asapi.Script s = ((ScriptContainer)cb.Tag).Script;
                    timeBased = timeBased || ((ScriptContainer)cb.Tag).TimeBased;
                    windowed = windowed || ((ScriptContainer)cb.Tag).Windowed;
                    // For example, checked boxes "A" then "B" give "A, B".
                    displayString += (displayString == "" ? "" : ", ") + cb.Text;

                    if (firstElement && script.passes() != s.passes()) {
                        LOG.Error("Different pass count found (" + s.passes() + "), using original value (" + script.passes() + ")");
                    } else if (!firstElement) {
                        script.setPasses(s.passes());
                        firstElement = true;
                    }

                    AddToScript(script, s, ((ScriptContainer)cb.Tag).LockToDevice);
                }
            }
            FireScriptChangedEvent();
        }

        /// <summary>
        /// True if the container has at least one spec and is unlocked, or if any spec belongs to
        /// this control's device. Locked containers with a null device always yield false.
        /// </summary>
        private bool HasTests(ScriptContainer scriptContainer) {
            asapi.Script source = scriptContainer.Script;
            bool lockToDevice = scriptContainer.LockToDevice;

            for (uint i = 0; i < source.testRunSpecCount(); i++) {
                if (!lockToDevice) {
                    return true;
                } else if (this.device != null && source.testRunSpecAtIndex(i).device().guid() == this.device.guid()) {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Replaces the script with.
        /// </summary>
        /// <param name="Source">The source.</param>
        private void ReplaceScriptWith(asapi.Script Source, bool lockToDevice) {
            // Built from Source, then emptied of test run specs, so the only specs are the
            // filtered ones appended below, globals first.
            script = new asapi.Script(Source);
            script.clearTestRunSpecs();
            foreach (ScriptContainer global in globalScripts) {
                AddToScript(script, global.Script, global.LockToDevice);
            }
            AddToScript(script, Source, lockToDevice);

            FireScriptChangedEvent();
        }

        /// <summary>
        /// Appends every spec when unlocked. When locked, it appends only specs whose device guid
        /// matches, and none if the device is null.
        /// </summary>
        private void AddToScript(asapi.Script Destination, asapi.Script Source, bool lockToDevice) {
            for (uint i = 0; i < Source.testRunSpecCount(); i++) {
                if (!lockToDevice) {
                    Destination.append(Source.testRunSpecAtIndex(i));
                } else if (this.device != null && Source.testRunSpecAtIndex(i).device().guid() == this.device.guid()) {
                    Destination.append(Source.testRunSpecAtIndex(i));
                }
            }
        }

        /// <summary>
        /// Does nothing while check-all or uncheck-all runs, or when nobody has subscribed, as
        /// during construction.
        /// </summary>
        private void FireScriptChangedEvent() {
            if (updatesEnabled && OnScriptChanged != null) {
                OnScriptChanged(this.script, TimeBased);
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // Releases designer components only when called from Dispose() rather than from a
            // finalizer.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Shared by the check-all strip, every radio button and every top-level checkbox or group
        /// box.
        /// </summary>
        private DoubleBufferedTableLayoutPanel mainTableLayout;
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.mainTableLayout = new DoubleBufferedTableLayoutPanel();
            this.SuspendLayout();
            // 
            // mainTableLayout
            // 
            this.mainTableLayout.AutoSize = true;
            this.mainTableLayout.ColumnCount = 1;
            this.mainTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTableLayout.Location = new System.Drawing.Point(0, 0);
            this.mainTableLayout.Name = "mainTableLayout";
            this.mainTableLayout.RowCount = 1;
            this.mainTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mainTableLayout.Size = new System.Drawing.Size(0, 0);
            this.mainTableLayout.TabIndex = 1;
            // 
            // ScriptSpecificationControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.mainTableLayout);
            this.Name = "ScriptSpecificationControl";
            this.Size = new System.Drawing.Size(0, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
