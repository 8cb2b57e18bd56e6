using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace meldanix.systemmonitor
{
    public partial class HardDriveDisplay : UserControl
    {
        #region Constructors

        public HardDriveDisplay(ui.Controller controller, Device hardDriveDevice)
        {
            // Only storage drive devices belong here. UpdateDisplays repeats the check on every
            // tick.
            Trace.Assert(hardDriveDevice.getType() == DeviceType.DEVICE_TYPE_STORAGE_DRIVE);
            m_controller = controller;
            InitializeComponent();
            InitializeData(hardDriveDevice);


            if (ui.ResourceBundle.IsRTLLanguage())
            {
                m_nameValueLabel.SetRTLLayoutNotLogic();
            }
        }

        private void InitializeData(Device hardDriveDevice)
        {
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
            if (null != p)
            {
                int temp = Convert.ToInt32(p.getValue(), m_controller.DefaultParserFormatProvider);
                m_tempValueLabel.Text = string.Format("{0}°C", temp);
            }
        }

        #region Fields

        private ui.Controller m_controller;
        private const string CAPACITYMB_PROP = "TotalCapacityMB";
        private const string TEMPERATURE_PROP = "TemperatureCelsius";

        #endregion

    }
}
