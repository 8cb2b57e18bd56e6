/*
 * Shows one storage drive as three caption and value rows: name, capacity and temperature. The
 * constructor builds the table, sets the captions from the controller's localization, and fills
 * the values once through UpdateDisplays. The form then calls UpdateDisplays again for the same
 * drive on each timer tick. Captions are chosen once at construction. Values are rewritten on each
 * update, and the capacity row can be hidden by any update.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace meldanix.systemmonitor
{
    public partial class HardDriveDisplay : UserControl
    {
        /// 
        /// Required designer variable.
        /// 
        private System.ComponentModel.IContainer components = null;

        /// 
        /// Clean up any resources being used.
        /// 
        /// true if managed resources should be disposed; otherwise, false.
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this class, so it stays null. base.Dispose still
            // disposes the table and its labels.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// 
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// 
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.m_nameLabel = new meldanix.systemmonitor.CustomControls.SmartLabel();
            this.m_tempLabel = new meldanix.systemmonitor.CustomControls.SmartLabel();
            this.m_capLabel = new meldanix.systemmonitor.CustomControls.SmartLabel();
            this.m_capValueLabel = new meldanix.systemmonitor.CustomControls.SmartLabel();
            this.m_tempValueLabel = new meldanix.systemmonitor.CustomControls.SmartLabel();
            this.m_nameValueLabel = new meldanix.systemmonitor.CustomControls.SmartLabel();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.m_nameLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.m_tempLabel, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.m_capLabel, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.m_capValueLabel, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.m_tempValueLabel, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.m_nameValueLabel, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(191, 69);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // m_nameLabel
            // 
            this.m_nameLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.m_nameLabel.AutoSize = true;
            this.m_nameLabel.Location = new System.Drawing.Point(5, 5);
            this.m_nameLabel.Margin = new System.Windows.Forms.Padding(5, 5, 0, 5);
            this.m_nameLabel.Name = "m_nameLabel";
            this.m_nameLabel.Size = new System.Drawing.Size(73, 13);
            this.m_nameLabel.TabIndex = 0;
            this.m_nameLabel.Text = "m_nameLabel";
            // 
            // m_tempLabel
            // 
            this.m_tempLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.m_tempLabel.AutoSize = true;
            this.m_tempLabel.Location = new System.Drawing.Point(8, 51);
            this.m_tempLabel.Margin = new System.Windows.Forms.Padding(5, 5, 0, 5);
            this.m_tempLabel.Name = "m_tempLabel";
            this.m_tempLabel.Size = new System.Drawing.Size(70, 13);
            this.m_tempLabel.TabIndex = 2;
            this.m_tempLabel.Text = "m_tempLabel";
            // 
            // m_capLabel
            // 
            this.m_capLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.m_capLabel.AutoSize = true;
            this.m_capLabel.Location = new System.Drawing.Point(13, 28);
            this.m_capLabel.Margin = new System.Windows.Forms.Padding(5, 5, 0, 5);
            this.m_capLabel.Name = "m_capLabel";
            this.m_capLabel.Size = new System.Drawing.Size(65, 13);
            this.m_capLabel.TabIndex = 1;
            this.m_capLabel.Text = "m_capLabel";
            // 
            // m_capValueLabel
            // 
            this.m_capValueLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.m_capValueLabel.AutoSize = true;
            this.m_capValueLabel.Location = new System.Drawing.Point(78, 28);
            this.m_capValueLabel.Margin = new System.Windows.Forms.Padding(0, 5, 5, 5);
            this.m_capValueLabel.Name = "m_capValueLabel";
            this.m_capValueLabel.Size = new System.Drawing.Size(92, 13);
            this.m_capValueLabel.TabIndex = 3;
            this.m_capValueLabel.Text = "m_capValueLabel";
            // 
            // m_tempValueLabel
            // 
            this.m_tempValueLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.m_tempValueLabel.AutoSize = true;
            this.m_tempValueLabel.Location = new System.Drawing.Point(78, 51);
            this.m_tempValueLabel.Margin = new System.Windows.Forms.Padding(0, 5, 5, 5);
            this.m_tempValueLabel.Name = "m_tempValueLabel";
            this.m_tempValueLabel.Size = new System.Drawing.Size(97, 13);
            this.m_tempValueLabel.TabIndex = 4;
            this.m_tempValueLabel.Text = "m_tempValueLabel";
            // 
            // m_nameValueLabel
            // 
            this.m_nameValueLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.m_nameValueLabel.AutoSize = true;
            this.m_nameValueLabel.Location = new System.Drawing.Point(78, 5);
            this.m_nameValueLabel.Margin = new System.Windows.Forms.Padding(0, 5, 5, 5);
            this.m_nameValueLabel.Name = "m_nameValueLabel";
            this.m_nameValueLabel.Size = new System.Drawing.Size(100, 13);
            this.m_nameValueLabel.TabIndex = 5;
            this.m_nameValueLabel.Text = "m_nameValueLabel";
            // 
            // HardDriveDisplay
            // 
            this.AutoSize = true;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "HardDriveDisplay";
            this.Size = new System.Drawing.Size(191, 69);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Captions sit in column 0, anchored right. Values sit in column 1, anchored left. The
        /// rows are name, capacity and temperature.
        /// </summary>
        private meldanix.systemmonitor.CustomControls.SmartLabel m_nameLabel;
        private meldanix.systemmonitor.CustomControls.SmartLabel m_capLabel;
        private meldanix.systemmonitor.CustomControls.SmartLabel m_tempLabel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private meldanix.systemmonitor.CustomControls.SmartLabel m_capValueLabel;
        private meldanix.systemmonitor.CustomControls.SmartLabel m_tempValueLabel;
        private meldanix.systemmonitor.CustomControls.SmartLabel m_nameValueLabel;

        #region Constructors

        public HardDriveDisplay(ui.Controller controller, Device hardDriveDevice)
        {
            // Only storage drive devices belong here. UpdateDisplays repeats the check on every
            // tick.
            Trace.Assert(hardDriveDevice.getType() == DeviceType.DEVICE_TYPE_STORAGE_DRIVE);
            // The controller must be stored before InitializeData runs, because the captions and
            // the number parsing both read it.
            m_controller = controller;
            InitializeComponent();
            InitializeData(hardDriveDevice);


            // Only the drive name's value label is switched for right-to-left languages. The other
            // labels keep their designer settings.
            if (ui.ResourceBundle.IsRTLLanguage())
            {
                m_nameValueLabel.SetRTLLayoutNotLogic();
            }
        }

        private void InitializeData(Device hardDriveDevice)
        {
            // Each caption ends in ": " so it reads as a prefix to the value in the next column,
            // for example "Disk: " followed by the drive name.
            m_nameLabel.Text = m_controller.Localization.getLocalizedString("Disk") + ": ";
            m_nameValueLabel.Text = hardDriveDevice.getLocalizedName();

            m_capLabel.Text = m_controller.Localization.getLocalizedString("capacity") + ": ";

            // Whether a temperature exists at construction decides the caption. Without one, both
            // temperature labels stay blank.
            Property p = ui.DevicesInterface.getPropertyByKeyFromDevice(hardDriveDevice, HardDriveDisplay.TEMPERATURE_PROP);
            if (null != p)
            {
                m_tempLabel.Text = m_controller.Localization.getLocalizedString("temperature") + ": ";
            }
            else
            {
                m_tempLabel.Text = m_tempValueLabel.Text = "";
            }

            // Values are filled now so the control is populated before the first timer tick.
            UpdateDisplays(hardDriveDevice);
        }

        #endregion

        public void UpdateDisplays(Device hardDriveDevice)
        {
            Trace.Assert(hardDriveDevice.getType() == DeviceType.DEVICE_TYPE_STORAGE_DRIVE);

            // This lookup runs on every call, including the one from the constructor. So the
            // capacity row is hidden by the first update whose device lacks the property.
            Property p = ui.DevicesInterface.getPropertyByKeyFromDevice(hardDriveDevice, HardDriveDisplay.CAPACITYMB_PROP);
            if (null != p)
            {
                // Capacity arrives in MB and is parsed with the controller's format provider. For
                // example, 476940 / 1024 = 465.76, shown as "465.8 GB".
                double capacity = Convert.ToDouble(p.getValue(), m_controller.DefaultParserFormatProvider) / 1024;
                m_capValueLabel.Text = string.Format("{0:0.0} GB", capacity);
            }
            else
            {
                // Nothing sets these back to visible, so they stay hidden even if a later update
                // has a capacity.
                m_capLabel.Visible = m_capValueLabel.Visible = false;
            }

            p = ui.DevicesInterface.getPropertyByKeyFromDevice(hardDriveDevice, HardDriveDisplay.TEMPERATURE_PROP);
            // There is no else branch here. If the temperature disappears on a later tick, the
            // value label keeps the last reading it showed, or stays blank if none was ever set.
            if (null != p)
            {
                int temp = Convert.ToInt32(p.getValue(), m_controller.DefaultParserFormatProvider);
                // The temperature is formatted as a whole number with a Celsius suffix, so 41
                // becomes "41°C".
                m_tempValueLabel.Text = string.Format("{0}°C", temp);
            }
        }

        #region Fields

        private ui.Controller m_controller;
        /// <summary>
        /// These are the property keys looked up on the drive device. The capacity value is read as
        /// megabytes and the temperature as degrees Celsius.
        /// </summary>
        private const string CAPACITYMB_PROP = "TotalCapacityMB";
        private const string TEMPERATURE_PROP = "TemperatureCelsius";

        #endregion

    }
}
