/*
 * Shows one CPU device: its name, CPUID and revision, an overall usage gauge, a usage and
 * temperature odometer for each core, and a panel of the optional properties the device has. The
 * constructor builds the designer controls and then calls InitializeData. InitializeData decides
 * once which rows and labels exist, then runs the first refresh. Later calls to UpdateDisplays
 * only write new values into those controls, so they should pass the same device. The Controller
 * supplies the localized captions and the number format used to parse core temperatures.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

using meldanix.systemmonitor.CustomControls;

namespace meldanix.systemmonitor.ui {
    public class CpuDisplay : UserControl {
        /// <summary>
        /// Set before InitializeComponent and InitializeData, because the first UpdateDisplays call
        /// inside the constructor already reads captions and the parse format from it.
        /// </summary>
        private Controller m_controller;

        /// <summary>
        /// One odometer for each core, in the order getCoresForCpu gave at construction; index i
        /// sits in row i + 1 of m_usageTempTable.
        /// </summary>
        List<OdometerNumbers> m_usageOdometerNumbers = new List<OdometerNumbers>();
        /// <summary>
        /// Filled in step with the usage list. When the first core has no temperature they are all
        /// hidden, but UpdateDisplays still sets any values it finds.
        /// </summary>
        List<OdometerNumbers> m_tempOdometerNumbers = new List<OdometerNumbers>();

        /// <summary>
        /// These six labels are created here, not by the designer. Each joins cpuPropertiesPanel
        /// only if its property existed when the control was built.
        /// </summary>
        SmartLabel currentSpeed = new SmartLabel();
        SmartLabel multiplier = new SmartLabel();
        SmartLabel busSpeed = new SmartLabel();
        SmartLabel coreVid = new SmartLabel();
        SmartLabel fsbSpeed = new SmartLabel();
        SmartLabel cpuTemp = new SmartLabel();

        /// <summary>
        /// Holds numberLabel1 to numberLabel4 in row order, with designer text "0" to "3", so index
        /// i labels core i.
        /// </summary>
        List<Control> m_numberLabels = new List<Control>(); 

        public CpuDisplay(Controller controller, Device cpuDevice) {
            this.m_controller = controller;
            InitializeComponent();

            currentSpeed.AutoSize = multiplier.AutoSize = busSpeed.AutoSize = coreVid.AutoSize = fsbSpeed.AutoSize = cpuTemp.AutoSize = true;
            currentSpeed.Margin = multiplier.Margin = busSpeed.Margin = coreVid.Margin = fsbSpeed.Margin = cpuTemp.Margin = new Padding(3);
            // AutoSize and Margin must be set before this call, because InitializeData places
            // these labels on the panel.
            InitializeData(cpuDevice);
            // RTL layout is applied after InitializeData has filled in the label text.
            if (ResourceBundle.IsRTLLanguage()) {
                // SmartLabel sets RightToLeft to No on these three, which strips their direction
                // marks, and moves any left text alignment to the matching right alignment.
                this.m_mainCpuLabel.SetRTLLayoutNotLogic();
                this.m_cpuIdValue.SetRTLLayoutNotLogic();
                this.m_cpuRevValue.SetRTLLayoutNotLogic();
            }
        }

        /// <summary>
        /// Exceptions other than InvalidPropertyKeyException, such as a failed temperature parse,
        /// leave the later controls unchanged and pass to the caller.
        /// </summary>
        public void UpdateDisplays(Device cpuDevice) {

            try {
                // A missing usage property leaves the gauge at its previous value.
                aGauge1.Value = DevicesInterface.getPercentUsageForCore(cpuDevice);
            } catch (InvalidPropertyKeyException) { // Continuing if not found
            }

            // An absent property leaves its label's last text in place, so a reading that
            // disappears keeps showing its old value.
            Property p = DevicesInterface.getPropertyByKeyFromDevice(cpuDevice, "CurrentSpeed");
            // The value goes on a second line under its localized caption.
            if (p != null) { currentSpeed.Text = m_controller.Localization.getLocalizedString("currentspeed.text") + ": \r\n" + p.getValue(); }

            p = DevicesInterface.getPropertyByKeyFromDevice(cpuDevice, "Multiplier");
            if (p != null) { multiplier.Text = m_controller.Localization.getLocalizedString("multiplier.text") + ": \r\n" + p.getValue(); }

            p = DevicesInterface.getPropertyByKeyFromDevice(cpuDevice, "CPUBusSpeed");
            if (p != null) { busSpeed.Text = m_controller.Localization.getLocalizedString("busSpeed.text") + ": \r\n" + p.getValue(); }

            p = DevicesInterface.getPropertyByKeyFromDevice(cpuDevice, "CPUFSBSpeed");
            if (p != null) { fsbSpeed.Text = m_controller.Localization.getLocalizedString("fsbSpeed.text") + ": \r\n" + p.getValue(); }

            p = DevicesInterface.getPropertyByKeyFromDevice(cpuDevice, "CpuCoreVID");
            if (p != null) { coreVid.Text = m_controller.Localization.getLocalizedString("cpuCoreVID.text") + ": \r\n" + p.getValue(); }

            // This is the CPU-level temperature, separate from the per-core readings set in the
            // loop below.
            p = DevicesInterface.getPropertyByKeyFromDevice(cpuDevice, "TemperatureCelsius");
            if (p != null) { cpuTemp.Text = m_controller.Localization.getLocalizedString("temperature") + ": \r\n" + p.getValue(); }

            // The cores are fetched again on every call rather than reused from construction.
            Device[] cores = DevicesInterface.getCoresForCpu(cpuDevice);
            // The odometer lists are indexed by core position. They were sized from the core count
            // at construction, so a device reporting more cores now throws
            // ArgumentOutOfRangeException.
            for (int i = 0; i < cores.Length; i++) {
                Device core = cores[i];

                try {
                    // The odometer rounds to a whole number, so a usage of 37.6 shows as "38".
                    m_usageOdometerNumbers[i].Value = DevicesInterface.getPercentUsageForCore(core);
                } catch (InvalidPropertyKeyException) { // Continuing if not found
                }

                p = DevicesInterface.getPropertyByKeyFromDevice(core, "TemperatureCelsius");
                if (p != null) {
                    // The value must be integer text in the controller's format. Text such as
                    // "45.5" makes Convert.ToInt32 throw FormatException.
                    m_tempOdometerNumbers[i].Value = Convert.ToInt32(p.getValue(), m_controller.DefaultParserFormatProvider);
                }
            }
        }

        /// <summary>
        /// Runs once, from the constructor, after the designer controls exist.
        /// </summary>
        private void InitializeData(Device cpuDevice) {
            // Creating the number labels down the left
            m_numberLabels.Add(this.numberLabel1);
            m_numberLabels.Add(this.numberLabel2);
            m_numberLabels.Add(this.numberLabel3);
            m_numberLabels.Add(this.numberLabel4);

            // These replace the designer texts "% Usage" and "Temp" with short unit headers
            // centered over their columns.
            usageLabel.Text = "%";
            usageLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            tempLabel.Text = "°C";
            tempLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;

            // Setting Name of CPU
            string cpuDescription = cpuDevice.getLocalizedName();
            // Collapses whitespace runs to one space, so "A   B\tC" becomes "A B C".
            string displayName = System.Text.RegularExpressions.Regex.Replace(cpuDescription, @"\s+", @" ");
            // m_mainCpuLabel has AutoSizeVertical set, so a long name wraps and the label grows
            // taller instead of being cut off.
            m_mainCpuLabel.Text = displayName;

            m_cpuIdLabel.Text = "CPUID:";
            // CPUID is required. Unlike the other properties its lookup is not null-checked, so a
            // device without it throws here.
            m_cpuIdValue.Text = DevicesInterface.getPropertyByKeyFromDevice(cpuDevice, "CPUID").getValue();

            // The revision pair is hidden in the designer and shown only when the device has the
            // property.
            Property revision = DevicesInterface.getPropertyByKeyFromDevice(cpuDevice, "Revision");
            if (revision != null) {
                m_cpuRevLabel.Visible = m_cpuRevValue.Visible = true;
                m_cpuRevLabel.Text = "Rev:";
                m_cpuRevValue.Text = DevicesInterface.getPropertyByKeyFromDevice(cpuDevice, "Revision").getValue();
            }

            // Usage Overhead
            m_overallUsageLabel.Text = m_controller.Localization.getLocalizedString("overallusage");

            // Generating list of all cores
            Device[] cores = DevicesInterface.getCoresForCpu(cpuDevice);
            // Row index in m_usageTempTable for the next core, starting under the header row.
            int labelIndex = 1;

            // With two cores, rows 1 and 2 get odometers, next to numberLabel1 ("0") and
            // numberLabel2 ("1").
            foreach (Device core in cores) {
                m_usageOdometerNumbers.Add(new OdometerNumbers());
                // Core rows start at 1 because row 0 holds the header icon and the "%" and "°C"
                // labels. Column 1 holds usage and column 2 holds temperature.
                m_usageTempTable.Controls.Add(m_usageOdometerNumbers[m_usageOdometerNumbers.Count - 1], 1, labelIndex);
                m_tempOdometerNumbers.Add(new OdometerNumbers());
                m_usageTempTable.Controls.Add(m_tempOdometerNumbers[m_tempOdometerNumbers.Count - 1], 2, labelIndex);
                labelIndex++;
            }

            // Only four number labels exist. Labels at or past the core count are hidden. With
            // four or more cores none are hidden, and cores beyond the fourth get odometers with
            // no number beside them.
            for (int i = m_numberLabels.Count - 1; i >= cores.Length; i--) {
                // With two cores the loop runs for i = 3 and 2 and hides numberLabel4 and
                // numberLabel3.
                m_numberLabels[i].Visible = false;
            }

            // This needs at least one core, since cores[0] throws IndexOutOfRangeException on an
            // empty array. The first core's sensor alone decides whether every temperature
            // odometer is shown.
            Device commonCoreForTemp = cores[0];
            Property commonCoreForTempProperty = DevicesInterface.getPropertyByKeyFromDevice(commonCoreForTemp, "TemperatureCelsius");

            // If device doesn't have temperature sensor, hiding temp odometers and labels
            if (commonCoreForTempProperty == null) {
                // Only the odometers and the "°C" header are hidden; the number labels and usage
                // column stay.
                foreach (Control c in m_tempOdometerNumbers) {
                    c.Visible = false;
                }
                tempLabel.Visible = false;
            }

            /* Start Adding Specific CPU Data */
            Property p = DevicesInterface.getPropertyByKeyFromDevice(cpuDevice, "CurrentSpeed");
            // Presence is checked only once, here. A property that appears later still gets its
            // text set in UpdateDisplays, but its label is never on the panel.
            if (p != null) { AddCpuProperty(currentSpeed); }

            // Labels are added in this fixed order, so the panel fills two per row: speed and
            // multiplier, bus and FSB, then VID and temperature.
            p = DevicesInterface.getPropertyByKeyFromDevice(cpuDevice, "Multiplier");
            if (p != null) { AddCpuProperty(multiplier); }

            p = DevicesInterface.getPropertyByKeyFromDevice(cpuDevice, "CPUBusSpeed");
            if (p != null) { AddCpuProperty(busSpeed); }

            p = DevicesInterface.getPropertyByKeyFromDevice(cpuDevice, "CPUFSBSpeed");
            if (p != null) { AddCpuProperty(fsbSpeed); }

            p = DevicesInterface.getPropertyByKeyFromDevice(cpuDevice, "CpuCoreVID");
            if (p != null) { AddCpuProperty(coreVid); }

            p = DevicesInterface.getPropertyByKeyFromDevice(cpuDevice, "TemperatureCelsius");
            if (p != null) { AddCpuProperty(cpuTemp); }

            // The first refresh runs here so values show before any outside update.
            UpdateDisplays(cpuDevice);
        }

        private void AddCpuProperty(Control c) {
            // Column and row come from the panel's current control count, which includes the five
            // designer controls. With those five, the first added label goes to column 0 of row
            // RowCount; the count becomes 6, which is even, so no row is added yet. The second
            // goes to column 2 and the count becomes 7, so a new row follows. Adding
            // controls to this panel elsewhere shifts every later placement.
            cpuPropertiesPanel.Controls.Add(c, (cpuPropertiesPanel.Controls.Count + 1) % 2 * 2, cpuPropertiesPanel.RowCount);
            // A span of two makes each property label take half of the panel's four columns.
            cpuPropertiesPanel.SetColumnSpan(c, 2);
            if (cpuPropertiesPanel.Controls.Count % 2 == 1) {
                cpuPropertiesPanel.RowCount++;
                cpuPropertiesPanel.RowStyles.Add(new RowStyle());
            }
        }

        private void aGauge1_ValueInRangeChanged(object sender, AGaugeApp.AGauge.ValueInRangeChangedEventArgs e) {

        }

        #region Component Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // InitializeComponent never assigns components, so the check skips its disposal here;
            // child controls are disposed by the base class through Controls.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Three columns: number labels, usage odometers and temperature odometers; row 0 holds
        /// pbCore and the two unit headers.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel m_usageTempTable;
        private meldanix.systemmonitor.CustomControls.SmartLabel numberLabel2;
        private meldanix.systemmonitor.CustomControls.SmartLabel numberLabel3;
        private meldanix.systemmonitor.CustomControls.SmartLabel numberLabel4;
        private meldanix.systemmonitor.CustomControls.SmartLabel usageLabel;
        private meldanix.systemmonitor.CustomControls.SmartLabel tempLabel;
        private meldanix.systemmonitor.CustomControls.SmartLabel numberLabel1;
        private meldanix.systemmonitor.CustomControls.SmartLabel m_mainCpuLabel;
        private meldanix.systemmonitor.CustomControls.SmartLabel m_overallUsageLabel;
        /// <summary>
        /// Shows overall usage from 0 to 100, with the enabled red range marking 80 and above.
        /// </summary>
        private AGaugeApp.AGauge aGauge1;
        private System.Windows.Forms.PictureBox pbCore;
        /// <summary>
        /// Four columns: row 0 holds the CPU name across all four, row 1 holds the CPUID and
        /// revision pairs, and AddCpuProperty adds rows after these.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel cpuPropertiesPanel;
        /// <summary>
        /// Outer layout: cpuPropertiesPanel spans the top row, tableLayoutPanel3 with the gauge is
        /// at bottom left, and the core table is at bottom right.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private meldanix.systemmonitor.CustomControls.SmartLabel m_cpuRevLabel;
        private meldanix.systemmonitor.CustomControls.SmartLabel m_cpuRevValue;
        private meldanix.systemmonitor.CustomControls.SmartLabel m_cpuIdValue;
        private meldanix.systemmonitor.CustomControls.SmartLabel m_cpuIdLabel;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CpuDisplay));
            this.m_usageTempTable = new System.Windows.Forms.TableLayoutPanel();
            this.numberLabel2 = new meldanix.systemmonitor.CustomControls.SmartLabel();
            this.numberLabel3 = new meldanix.systemmonitor.CustomControls.SmartLabel();
            this.numberLabel4 = new meldanix.systemmonitor.CustomControls.SmartLabel();
            this.usageLabel = new meldanix.systemmonitor.CustomControls.SmartLabel();
            this.tempLabel = new meldanix.systemmonitor.CustomControls.SmartLabel();
            this.numberLabel1 = new meldanix.systemmonitor.CustomControls.SmartLabel();
            this.pbCore = new System.Windows.Forms.PictureBox();
            this.cpuPropertiesPanel = new System.Windows.Forms.TableLayoutPanel();
            this.m_mainCpuLabel = new meldanix.systemmonitor.CustomControls.SmartLabel();
            this.m_cpuRevLabel = new meldanix.systemmonitor.CustomControls.SmartLabel();
            this.m_cpuRevValue = new meldanix.systemmonitor.CustomControls.SmartLabel();
            this.m_cpuIdValue = new meldanix.systemmonitor.CustomControls.SmartLabel();
            this.m_cpuIdLabel = new meldanix.systemmonitor.CustomControls.SmartLabel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.aGauge1 = new AGaugeApp.AGauge();
            this.m_overallUsageLabel = new meldanix.systemmonitor.CustomControls.SmartLabel();
            this.m_usageTempTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbCore)).BeginInit();
            this.cpuPropertiesPanel.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_usageTempTable
            // 
            this.m_usageTempTable.AutoSize = true;
            this.m_usageTempTable.ColumnCount = 3;
            this.m_usageTempTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_usageTempTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.m_usageTempTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.m_usageTempTable.Controls.Add(this.numberLabel2, 0, 2);
            this.m_usageTempTable.Controls.Add(this.numberLabel3, 0, 3);
            this.m_usageTempTable.Controls.Add(this.numberLabel4, 0, 4);
            this.m_usageTempTable.Controls.Add(this.usageLabel, 1, 0);
            this.m_usageTempTable.Controls.Add(this.tempLabel, 2, 0);
            this.m_usageTempTable.Controls.Add(this.numberLabel1, 0, 1);
            this.m_usageTempTable.Controls.Add(this.pbCore, 0, 0);
            this.m_usageTempTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_usageTempTable.Location = new System.Drawing.Point(97, 44);
            this.m_usageTempTable.Margin = new System.Windows.Forms.Padding(0);
            this.m_usageTempTable.Name = "m_usageTempTable";
            this.m_usageTempTable.RowCount = 5;
            this.m_usageTempTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_usageTempTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_usageTempTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_usageTempTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_usageTempTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_usageTempTable.Size = new System.Drawing.Size(114, 186);
            this.m_usageTempTable.TabIndex = 0;
            // 
            // numberLabel2
            // 
            this.numberLabel2.AutoSize = true;
            this.numberLabel2.Location = new System.Drawing.Point(3, 43);
            this.numberLabel2.Name = "numberLabel2";
            this.numberLabel2.Padding = new System.Windows.Forms.Padding(5);
            this.numberLabel2.Size = new System.Drawing.Size(23, 23);
            this.numberLabel2.TabIndex = 6;
            this.numberLabel2.Text = "1";
            // 
            // numberLabel3
            // 
            this.numberLabel3.AutoSize = true;
            this.numberLabel3.Location = new System.Drawing.Point(3, 66);
            this.numberLabel3.Name = "numberLabel3";
            this.numberLabel3.Padding = new System.Windows.Forms.Padding(5);
            this.numberLabel3.Size = new System.Drawing.Size(23, 23);
            this.numberLabel3.TabIndex = 7;
            this.numberLabel3.Text = "2";
            // 
            // numberLabel4
            // 
            this.numberLabel4.AutoSize = true;
            this.numberLabel4.Location = new System.Drawing.Point(3, 89);
            this.numberLabel4.Name = "numberLabel4";
            this.numberLabel4.Padding = new System.Windows.Forms.Padding(5);
            this.numberLabel4.Size = new System.Drawing.Size(23, 23);
            this.numberLabel4.TabIndex = 8;
            this.numberLabel4.Text = "3";
            // 
            // usageLabel
            // 
            this.usageLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.usageLabel.AutoSize = true;
            this.usageLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.usageLabel.Location = new System.Drawing.Point(33, 11);
            this.usageLabel.Name = "usageLabel";
            this.usageLabel.Size = new System.Drawing.Size(36, 9);
            this.usageLabel.TabIndex = 9;
            this.usageLabel.Text = "% Usage";
            // 
            // tempLabel
            // 
            this.tempLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.tempLabel.AutoSize = true;
            this.tempLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tempLabel.Location = new System.Drawing.Point(80, 11);
            this.tempLabel.Name = "tempLabel";
            this.tempLabel.Size = new System.Drawing.Size(25, 9);
            this.tempLabel.TabIndex = 10;
            this.tempLabel.Text = "Temp";
            // 
            // numberLabel1
            // 
            this.numberLabel1.AutoSize = true;
            this.numberLabel1.Location = new System.Drawing.Point(3, 20);
            this.numberLabel1.Name = "numberLabel1";
            this.numberLabel1.Padding = new System.Windows.Forms.Padding(5);
            this.numberLabel1.Size = new System.Drawing.Size(23, 23);
            this.numberLabel1.TabIndex = 5;
            this.numberLabel1.Text = "0";
            // 
            // pbCore
            // 
            this.pbCore.Image = ((System.Drawing.Image)(resources.GetObject("pbCore.Image")));
            this.pbCore.Location = new System.Drawing.Point(3, 3);
            this.pbCore.Name = "pbCore";
            this.pbCore.Size = new System.Drawing.Size(24, 14);
            this.pbCore.TabIndex = 11;
            this.pbCore.TabStop = false;
            // 
            // cpuPropertiesPanel
            // 
            this.cpuPropertiesPanel.AutoSize = true;
            this.cpuPropertiesPanel.ColumnCount = 4;
            this.tableLayoutPanel2.SetColumnSpan(this.cpuPropertiesPanel, 2);
            this.cpuPropertiesPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.cpuPropertiesPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.cpuPropertiesPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.cpuPropertiesPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.cpuPropertiesPanel.Controls.Add(this.m_mainCpuLabel, 0, 0);
            this.cpuPropertiesPanel.Controls.Add(this.m_cpuRevLabel, 2, 1);
            this.cpuPropertiesPanel.Controls.Add(this.m_cpuRevValue, 3, 1);
            this.cpuPropertiesPanel.Controls.Add(this.m_cpuIdValue, 1, 1);
            this.cpuPropertiesPanel.Controls.Add(this.m_cpuIdLabel, 0, 1);
            this.cpuPropertiesPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cpuPropertiesPanel.Location = new System.Drawing.Point(3, 3);
            this.cpuPropertiesPanel.Name = "cpuPropertiesPanel";
            this.cpuPropertiesPanel.RowCount = 2;
            this.cpuPropertiesPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.cpuPropertiesPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.cpuPropertiesPanel.Size = new System.Drawing.Size(205, 38);
            this.cpuPropertiesPanel.TabIndex = 2;
            // 
            // m_mainCpuLabel
            // 
            this.m_mainCpuLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_mainCpuLabel.AutoSizeVertical = true;
            this.cpuPropertiesPanel.SetColumnSpan(this.m_mainCpuLabel, 4);
            this.m_mainCpuLabel.Location = new System.Drawing.Point(3, 3);
            this.m_mainCpuLabel.Margin = new System.Windows.Forms.Padding(3);
            this.m_mainCpuLabel.Name = "m_mainCpuLabel";
            this.m_mainCpuLabel.Size = new System.Drawing.Size(199, 13);
            this.m_mainCpuLabel.TabIndex = 0;
            this.m_mainCpuLabel.Text = "Cpu Description";
            // 
            // m_cpuRevLabel
            // 
            this.m_cpuRevLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.m_cpuRevLabel.AutoSize = true;
            this.m_cpuRevLabel.Location = new System.Drawing.Point(54, 22);
            this.m_cpuRevLabel.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.m_cpuRevLabel.Name = "m_cpuRevLabel";
            this.m_cpuRevLabel.Size = new System.Drawing.Size(33, 13);
            this.m_cpuRevLabel.TabIndex = 1;
            this.m_cpuRevLabel.Text = "RevL";
            this.m_cpuRevLabel.Visible = false;
            // 
            // m_cpuRevValue
            // 
            this.m_cpuRevValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.m_cpuRevValue.AutoSize = true;
            this.m_cpuRevValue.Location = new System.Drawing.Point(87, 22);
            this.m_cpuRevValue.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.m_cpuRevValue.Name = "m_cpuRevValue";
            this.m_cpuRevValue.Size = new System.Drawing.Size(34, 13);
            this.m_cpuRevValue.TabIndex = 1;
            this.m_cpuRevValue.Text = "RevV";
            this.m_cpuRevValue.Visible = false;
            // 
            // m_cpuIdValue
            // 
            this.m_cpuIdValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.m_cpuIdValue.AutoSize = true;
            this.m_cpuIdValue.Location = new System.Drawing.Point(25, 22);
            this.m_cpuIdValue.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.m_cpuIdValue.Name = "m_cpuIdValue";
            this.m_cpuIdValue.Size = new System.Drawing.Size(23, 13);
            this.m_cpuIdValue.TabIndex = 1;
            this.m_cpuIdValue.Text = "IdV";
            // 
            // m_cpuIdLabel
            // 
            this.m_cpuIdLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.m_cpuIdLabel.AutoSize = true;
            this.m_cpuIdLabel.Location = new System.Drawing.Point(3, 22);
            this.m_cpuIdLabel.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.m_cpuIdLabel.Name = "m_cpuIdLabel";
            this.m_cpuIdLabel.Size = new System.Drawing.Size(22, 13);
            this.m_cpuIdLabel.TabIndex = 1;
            this.m_cpuIdLabel.Text = "IdL";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.m_usageTempTable, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.cpuPropertiesPanel, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel3, 0, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(211, 230);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.AutoSize = true;
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.aGauge1, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.m_overallUsageLabel, 0, 0);
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 47);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.Size = new System.Drawing.Size(91, 117);
            this.tableLayoutPanel3.TabIndex = 3;
            // 
            // aGauge1
            // 
            this.aGauge1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.aGauge1.BackColor = System.Drawing.Color.Black;
            this.aGauge1.BaseArcColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(118)))), ((int)(((byte)(126)))));
            this.aGauge1.BaseArcRadius = 37;
            this.aGauge1.BaseArcStart = 120;
            this.aGauge1.BaseArcSweep = 300;
            this.aGauge1.BaseArcWidth = 5;
            this.aGauge1.Cap_Idx = ((byte)(1));
            this.aGauge1.CapColors = new System.Drawing.Color[] {
            System.Drawing.Color.Black,
            System.Drawing.Color.Black,
            System.Drawing.Color.Black,
            System.Drawing.Color.Black,
            System.Drawing.Color.Black};
            this.aGauge1.CapPosition = new System.Drawing.Point(10, 10);
            this.aGauge1.CapsPosition = new System.Drawing.Point[] {
        new System.Drawing.Point(10, 10),
        new System.Drawing.Point(10, 10),
        new System.Drawing.Point(10, 10),
        new System.Drawing.Point(10, 10),
        new System.Drawing.Point(10, 10)};
            this.aGauge1.CapsText = new string[] {
        "",
        "",
        "",
        "",
        ""};
            this.aGauge1.CapText = "";
            this.aGauge1.Center = new System.Drawing.Point(42, 53);
            this.aGauge1.Location = new System.Drawing.Point(3, 16);
            this.aGauge1.MaxValue = 100F;
            this.aGauge1.MinValue = 0F;
            this.aGauge1.Name = "aGauge1";
            this.aGauge1.NeedleColor1 = AGaugeApp.AGauge.NeedleColorEnum.Gray;
            this.aGauge1.NeedleColor2 = System.Drawing.Color.SteelBlue;
            this.aGauge1.NeedleRadius = 25;
            this.aGauge1.NeedleType = 0;
            this.aGauge1.NeedleWidth = 2;
            this.aGauge1.Range_Idx = ((byte)(4));
            this.aGauge1.RangeColor = System.Drawing.Color.Red;
            this.aGauge1.RangeEnabled = true;
            this.aGauge1.RangeEndValue = 100F;
            this.aGauge1.RangeInnerRadius = 30;
            this.aGauge1.RangeOuterRadius = 35;
            this.aGauge1.RangesColor = new System.Drawing.Color[] {
            System.Drawing.Color.LightGreen,
            System.Drawing.Color.Red,
            System.Drawing.SystemColors.Control,
            System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(136)))), ((int)(((byte)(0))))),
            System.Drawing.Color.Red};
            this.aGauge1.RangesEnabled = new bool[] {
        false,
        false,
        false,
        false,
        true};
            this.aGauge1.RangesEndValue = new float[] {
        100F,
        100F,
        100F,
        100F,
        100F};
            this.aGauge1.RangesInnerRadius = new int[] {
        20,
        20,
        1,
        30,
        30};
            this.aGauge1.RangesOuterRadius = new int[] {
        30,
        30,
        30,
        37,
        35};
            this.aGauge1.RangesStartValue = new float[] {
        0F,
        80F,
        0F,
        0F,
        80F};
            this.aGauge1.RangeStartValue = 80F;
            this.aGauge1.ScaleLinesInterColor = System.Drawing.Color.RoyalBlue;
            this.aGauge1.ScaleLinesInterInnerRadius = 28;
            this.aGauge1.ScaleLinesInterOuterRadius = 31;
            this.aGauge1.ScaleLinesInterWidth = 1;
            this.aGauge1.ScaleLinesMajorColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.aGauge1.ScaleLinesMajorInnerRadius = 26;
            this.aGauge1.ScaleLinesMajorOuterRadius = 32;
            this.aGauge1.ScaleLinesMajorStepValue = 10F;
            this.aGauge1.ScaleLinesMajorWidth = 2;
            this.aGauge1.ScaleLinesMinorColor = System.Drawing.Color.Gray;
            this.aGauge1.ScaleLinesMinorInnerRadius = 75;
            this.aGauge1.ScaleLinesMinorNumOf = 9;
            this.aGauge1.ScaleLinesMinorOuterRadius = 80;
            this.aGauge1.ScaleLinesMinorWidth = 1;
            this.aGauge1.ScaleNumbersColor = System.Drawing.Color.Black;
            this.aGauge1.ScaleNumbersFormat = null;
            this.aGauge1.ScaleNumbersRadius = 95;
            this.aGauge1.ScaleNumbersRotation = 0;
            this.aGauge1.ScaleNumbersStartScaleLine = 0;
            this.aGauge1.ScaleNumbersStepScaleLines = 1;
            this.aGauge1.Size = new System.Drawing.Size(85, 98);
            this.aGauge1.TabIndex = 2;
            this.aGauge1.Text = "aGauge1";
            this.aGauge1.Value = 0F;
            this.aGauge1.ValueInRangeChanged += new AGaugeApp.AGauge.ValueInRangeChangedDelegate(this.aGauge1_ValueInRangeChanged);
            // 
            // m_overallUsageLabel
            // 
            this.m_overallUsageLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.m_overallUsageLabel.AutoSize = true;
            this.m_overallUsageLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_overallUsageLabel.Location = new System.Drawing.Point(9, 0);
            this.m_overallUsageLabel.Name = "m_overallUsageLabel";
            this.m_overallUsageLabel.Size = new System.Drawing.Size(73, 13);
            this.m_overallUsageLabel.TabIndex = 1;
            this.m_overallUsageLabel.Text = "Overall Usage";
            // 
            // CpuDisplay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.tableLayoutPanel2);
            this.Name = "CpuDisplay";
            this.Size = new System.Drawing.Size(211, 230);
            this.m_usageTempTable.ResumeLayout(false);
            this.m_usageTempTable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbCore)).EndInit();
            this.cpuPropertiesPanel.ResumeLayout(false);
            this.cpuPropertiesPanel.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        #endregion
    }
}
