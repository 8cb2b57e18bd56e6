namespace meldanix.systemmonitor
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Diagnostics;
    using meldanix.systemmonitor.ui;
    using meldanix.systemmonitor.CustomControls;

    /// <summary>
    /// Manages a TableLayoutPanel for Volume stats display.
    /// TableLayoutPanel takes care of column and row sizes.
    /// </summary>
    public class VolumeDisplay : UserControl
    {
        private const string PERCENT_USED_PROP = "PercentCapacityUsed";
        private const string DRIVE_LETTER      = "DriveLetter";
        private const string VOLUME_NAME       = "Name";
        private const string TOTAL_CAPACITY    = "TotalCapacityMB";

        #region Fields

        private Controller m_controller;
        private System.ComponentModel.IContainer components;

        private SmartLabel m_volumeLabel;
        private SmartLabel m_percentageLabel;
        private SmartLabel m_volumeSizeLabel;

        private FancyProgressBar fancyProgressBar1;
        private TableLayoutPanel tableLayoutPanel1; 
        #endregion

        #region Constructor

        /// <summary>
        /// Creates the volume display and fills it with the device's data.
        /// </summary>
        /// <param name="controller">Controls the view's display.</param>
        /// <param name="volumeDevice">The volume device to show.</param>
        public VolumeDisplay(Controller controller, Device volumeDevice)
        {
            Trace.Assert(volumeDevice.getType() == DeviceType.VOLUME);
            
            m_controller = controller;
            InitializeComponent();
            
            InitializeData(volumeDevice);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Initialize controls with volume-specific data.
        /// </summary>
        /// <param name="volumeDevice">The volume device to show.</param>
        private void InitializeData(Device volumeDevice)
        {
            Property driveProp = DevicesInterface.getPropertyByKeyFromDevice(volumeDevice, DRIVE_LETTER);
            m_volumeLabel.Text = (driveProp != null) ? driveProp.getValue() + ":" : "";

            Property prop = DevicesInterface.getPropertyByKeyFromDevice(volumeDevice, VOLUME_NAME);
            m_volumeSizeLabel.Text = "";
            if (prop != null)
                m_volumeSizeLabel.Text = prop.getValue() + "  ";
            
            prop = DevicesInterface.getPropertyByKeyFromDevice(volumeDevice, TOTAL_CAPACITY);
            if (prop != null)
            {
                double tValue = Convert.ToDouble(prop.getValue(), m_controller.DefaultParserFormatProvider) / 1024;
                m_volumeSizeLabel.Text += String.Format("{0:0.0} GB", tValue);
            }


            UpdateDisplays(volumeDevice);
        }

        /// <summary>
        /// Refreshes the progress bar and percentage from the device's properties.
        /// </summary>
        /// <param name="volumeDevice">Takes current device data for update.</param>
        public  void UpdateDisplays(Device volumeDevice)
        {
            Trace.Assert(volumeDevice.getType() == DeviceType.VOLUME);

            Property prop = DevicesInterface.getPropertyByKeyFromDevice(volumeDevice, PERCENT_USED_PROP);
            if (prop != null)
            {
                fancyProgressBar1.Value = Convert.ToInt32(prop.getValue(), m_controller.DefaultParserFormatProvider);
                fancyProgressBar1.Invalidate();
                m_percentageLabel.Text = prop.getValue() + "%";
            }
            else
            {
                // make UI invisible when there is no percent property
                fancyProgressBar1.Visible = m_percentageLabel.Visible = m_volumeSizeLabel.Visible = false; 
            }
        }

        #endregion

        #region Component Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.m_volumeLabel = new meldanix.systemmonitor.CustomControls.SmartLabel();
            this.m_percentageLabel = new meldanix.systemmonitor.CustomControls.SmartLabel();
            this.m_volumeSizeLabel = new meldanix.systemmonitor.CustomControls.SmartLabel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.fancyProgressBar1 = new meldanix.systemmonitor.FancyProgressBar();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_volumeLabel
            // 
            this.m_volumeLabel.AutoSize = true;
            this.m_volumeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_volumeLabel.Location = new System.Drawing.Point(3, 0);
            this.m_volumeLabel.Name = "m_volumeLabel";
            this.m_volumeLabel.Size = new System.Drawing.Size(18, 15);
            this.m_volumeLabel.TabIndex = 1;
            this.m_volumeLabel.Text = "C:";
            // 
            // m_percentageLabel
            // 
            this.m_percentageLabel.AutoSize = true;
            this.m_percentageLabel.Location = new System.Drawing.Point(188, 0);
            this.m_percentageLabel.Name = "m_percentageLabel";
            this.m_percentageLabel.Size = new System.Drawing.Size(27, 13);
            this.m_percentageLabel.TabIndex = 4;
            this.m_percentageLabel.Text = "86%";
            // 
            // m_volumeSizeLabel
            // 
            this.m_volumeSizeLabel.AutoSize = true;
            this.m_volumeSizeLabel.Location = new System.Drawing.Point(27, 15);
            this.m_volumeSizeLabel.Name = "m_volumeSizeLabel";
            this.m_volumeSizeLabel.Size = new System.Drawing.Size(74, 13);
            this.m_volumeSizeLabel.TabIndex = 5;
            this.m_volumeSizeLabel.Text = "Volume + Size";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.m_volumeLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.m_volumeSizeLabel, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.fancyProgressBar1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.m_percentageLabel, 2, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(218, 28);
            this.tableLayoutPanel1.TabIndex = 7;
            // 
            // fancyProgressBar1
            // 
            this.fancyProgressBar1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.fancyProgressBar1.Location = new System.Drawing.Point(27, 4);
            this.fancyProgressBar1.Name = "fancyProgressBar1";
            this.fancyProgressBar1.Size = new System.Drawing.Size(155, 6);
            this.fancyProgressBar1.TabIndex = 6;
            this.fancyProgressBar1.Value = 0;
            // 
            // VolumeDisplay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "VolumeDisplay";
            this.Size = new System.Drawing.Size(224, 34);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
