/*
 * Picks a WinForms control to display an alert, based on the alert's runtime type. Known types get
 * their own control, and any other type gets a plain control holding a label with the alert's
 * title.
 */
using meldanix.helpers.externalinterfaces;
using System.Windows.Forms;
using meldanix.models.alerts;
using meldanix.views.custom.controls;

namespace formsview.views.pages.alerts
{
    class AlertRendererFactory
    {
        /// <summary>
        /// Type tests run top to bottom and the first match wins, so if one alert type derives from
        /// another listed type, its position decides which control it gets.
        /// </summary>
        public virtual UserControl GetRenderedAlertControl(IAlert alert)
        {
            if (alert is NonFunctionalDeviceAlert)
            {
                NonFunctionalDeviceAlert daAlert = (NonFunctionalDeviceAlert)alert;
                DeviceAlertControl dac = new DeviceAlertControl(daAlert);

                return dac;
            }
            else if (alert is BootableCDAlert)
            {
                // This control receives no alert instance, so it cannot show data from this
                // particular alert.
                return new BootableCDAlertControl();
            }
            else if (alert is ScheduledMaintenanceAlert)
            {
                return new ScheduledMaintenanceAlertControl();
            }
            else if (alert is EngineAlert)
            {
                EngineAlert engAlert = alert as EngineAlert;
                return new EngineAlertControl(engAlert);
            }
            else if (alert is VistaMemoryAlert)
            {
                return new VistaMemoryAlertControl(alert as VistaMemoryAlert);
            }
            else if (alert is VistaSMARTAlert)
            {
                return new VistaSMARTAlertControl(alert as VistaSMARTAlert);
            }
            else
            {
                // A null alert matches no type test and reaches this fallback, where reading its
                // Title throws a NullReferenceException.
                return DefaultAlertRendererControl(alert);
            }
        }

        private UserControl DefaultAlertRendererControl(IAlert alert)
        {
            UserControl control = new UserControl();
            // The control auto-sizes, and the label fills it and auto-sizes too, so the control's
            // size follows the length of the title text.
            control.AutoSize = true;

            SmartLabel lblMessage = new SmartLabel();
            lblMessage.AutoSize = true;
            lblMessage.Text = alert.Title;
            lblMessage.Dock = DockStyle.Fill;

            control.Controls.Add(lblMessage);
            return control;
        }
    }
}
