namespace meldanix.systemmonitor
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using meldanix.systemmonitor.ui;
    using meldanix.systemmonitor.CustomControls;
    /// <summary>
    /// Manages a TableLayoutPanel for Memory stats display.
    /// TableLayoutPanel takes care of column and row sizes.
    /// </summary>
    public class MemoryDisplay : UserControl
    {
        private const string TOTAL_CAPACITY = "TotalCapacityMB";
        private const string USED_CAPACITY  = "UsedCapacityMB";
        private const string PERCENT_USED   = "PercentCapacityUsed";

        #region Fields

        private Controller m_controller;
        private System.ComponentModel.IContainer components;

        private SmartLabel totalLabel;
        private SmartLabel usedLabel;

        private SmartLabel m_totalDataLabel;
        private SmartLabel m_usedDataLabel;
        private SmartLabel m_percentageLabel;

        private FancyProgressBar fancyProgressBar1;
        private TableLayoutPanel tableLayoutPanel1; 
        #endregion

        #region Constructor

        /// <summary>
        /// Creates the memory display and fills it with the device's data.
        /// </summary>
        /// <param name="controller">Controls the view's display.</param>
        /// <param name="memoryDevice">The memory device to show.</param>
        public MemoryDisplay(Controller controller, Device memoryDevice)
        {
            this.m_controller = controller;
            InitializeComponent();
            InitializeData(memoryDevice);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Refreshes the labels and progress bar from the device's properties.
        /// </summary>
        /// <param name="memoryDevice">Takes current device data for update.</param>
        public  void UpdateDisplays(Device memoryDevice)
        {
            Property prop = DevicesInterface.getPropertyByKeyFromDevice(memoryDevice, TOTAL_CAPACITY);
            if (prop != null)
            {
                string stValue = prop.getValue();
                double dValue = Convert.ToDouble(stValue, m_controller.DefaultParserFormatProvider);
                m_totalDataLabel.Text = String.Format("{0:0.0} MB", dValue);
            }
            prop = DevicesInterface.getPropertyByKeyFromDevice(memoryDevice, USED_CAPACITY);
            if (prop != null)
            {
                m_usedDataLabel.Text = String.Format("{0:0.00} MB", Convert.ToDouble(prop.getValue(), m_controller.DefaultParserFormatProvider));
            }
            prop = DevicesInterface.getPropertyByKeyFromDevice(memoryDevice, PERCENT_USED);
            if (prop != null)
            {
                fancyProgressBar1.Value = Convert.ToInt32(prop.getValue());
                fancyProgressBar1.Invalidate();
                m_percentageLabel.Text = prop.getValue() + "%";
            }
        }
        #endregion

        #region Privates
        /// <summary>
        /// Initialize controls with localized captions and device data.
        /// </summary>
        /// <param name="memoryDevice">The memory device to show.</param>
        private void InitializeData(Device memoryDevice)
        {
            totalLabel.Text = m_controller.Localization.getLocalizedString("total") + ":";
            usedLabel.Text = m_controller.Localization.getLocalizedString("used") + ":";
            UpdateDisplays(memoryDevice);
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
            this.totalLabel = new meldanix.systemmonitor.CustomControls.SmartLabel();
            this.usedLabel = new meldanix.systemmonitor.CustomControls.SmartLabel();
            this.m_totalDataLabel = new meldanix.systemmonitor.CustomControls.SmartLabel();
            this.m_usedDataLabel = new meldanix.systemmonitor.CustomControls.SmartLabel();
            this.m_percentageLabel = new meldanix.systemmonitor.CustomControls.SmartLabel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.fancyProgressBar1 = new meldanix.systemmonitor.FancyProgressBar();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // totalLabel
            // 
            this.totalLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.totalLabel.AutoSize = true;
            this.totalLabel.Location = new System.Drawing.Point(8, 5);
            this.totalLabel.Margin = new System.Windows.Forms.Padding(5, 5, 0, 5);
            this.totalLabel.Name = "totalLabel";
            this.totalLabel.Size = new System.Drawing.Size(53, 13);
            this.totalLabel.TabIndex = 0;
            this.totalLabel.Text = "totalLabel";
            // 
            // usedLabel
            // 
            this.usedLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.usedLabel.AutoSize = true;
            this.usedLabel.Location = new System.Drawing.Point(5, 28);
            this.usedLabel.Margin = new System.Windows.Forms.Padding(5, 5, 0, 5);
            this.usedLabel.Name = "usedLabel";
            this.usedLabel.Size = new System.Drawing.Size(56, 13);
            this.usedLabel.TabIndex = 1;
            this.usedLabel.Text = "usedLabel";
            // 
            // m_totalDataLabel
            // 
            this.m_totalDataLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.m_totalDataLabel.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.m_totalDataLabel, 2);
            this.m_totalDataLabel.Location = new System.Drawing.Point(61, 5);
            this.m_totalDataLabel.Margin = new System.Windows.Forms.Padding(0, 5, 5, 5);
            this.m_totalDataLabel.Name = "m_totalDataLabel";
            this.m_totalDataLabel.Size = new System.Drawing.Size(90, 13);
            this.m_totalDataLabel.TabIndex = 2;
            this.m_totalDataLabel.Text = "m_totalDataLabel";
            // 
            // m_usedDataLabel
            // 
            this.m_usedDataLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.m_usedDataLabel.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.m_usedDataLabel, 2);
            this.m_usedDataLabel.Location = new System.Drawing.Point(61, 28);
            this.m_usedDataLabel.Margin = new System.Windows.Forms.Padding(0, 5, 5, 5);
            this.m_usedDataLabel.Name = "m_usedDataLabel";
            this.m_usedDataLabel.Size = new System.Drawing.Size(93, 13);
            this.m_usedDataLabel.TabIndex = 3;
            this.m_usedDataLabel.Text = "m_usedDataLabel";
            // 
            // m_percentageLabel
            // 
            this.m_percentageLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.m_percentageLabel.AutoSize = true;
            this.m_percentageLabel.Location = new System.Drawing.Point(188, 49);
            this.m_percentageLabel.Margin = new System.Windows.Forms.Padding(3);
            this.m_percentageLabel.Name = "m_percentageLabel";
            this.m_percentageLabel.Size = new System.Drawing.Size(27, 13);
            this.m_percentageLabel.TabIndex = 5;
            this.m_percentageLabel.Text = "67%";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.m_percentageLabel, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.totalLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.usedLabel, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.m_usedDataLabel, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.m_totalDataLabel, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.fancyProgressBar1, 0, 2);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(218, 65);
            this.tableLayoutPanel1.TabIndex = 7;
            // 
            // fancyProgressBar1
            // 
            this.fancyProgressBar1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.SetColumnSpan(this.fancyProgressBar1, 2);
            this.fancyProgressBar1.Location = new System.Drawing.Point(3, 52);
            this.fancyProgressBar1.Name = "fancyProgressBar1";
            this.fancyProgressBar1.Size = new System.Drawing.Size(179, 6);
            this.fancyProgressBar1.TabIndex = 6;
            this.fancyProgressBar1.Value = 89;
            // 
            // MemoryDisplay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "MemoryDisplay";
            this.Size = new System.Drawing.Size(224, 71);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
