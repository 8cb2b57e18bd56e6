/*
 * Lists the alerts from AlertsCache as a stack of collapsed titled controls, one per alert, inside
 * the scrolling panel. Each control gets its body from AlertRendererFactory and keeps its alert in
 * Tag. The AnimationStateChanged handler uses that Tag to find the alert, mark it viewed and clear
 * the highlight.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Text;
using System.Windows.Forms;
using meldanix.views.custom.controls;
using meldanix.helpers.externalinterfaces;
using meldanix.views.custom.utilities;
using meldanix.models.alerts;
using meldanix.models.properties;
using PelviMex.Core.Enums;

namespace formsview.views.pages.alerts
{
    internal partial class AlertsPage : UserControl
    {
        public AlertsPage()
        {
            InitializeComponent();

            // set images
            alertsPicture.Image = ImageManager.GetImage48("alert_2");

            // localize
            pageTitleLabel.Text = MeldanixLocalization.GetString("DeviceAlertsPage.title");
         
            //add alerts to table
            List<IAlert> alerts = AlertsCache.Instance.Alerts;
            AlertRendererFactory factory = new AlertRendererFactory();
            foreach (IAlert alert in alerts)
            {
                // Create the control which displays the alert
                CollapsableTitledControl ctc = new CollapsableTitledControl();
                ctc.Dock = DockStyle.Fill;
                ctc.Title = alert.Title;
                ctc.AutoSize = true;
                ctc.BodyControl = factory.GetRenderedAlertControl(alert);
                ctc.IsCollapsed = true;
                // Unviewed alerts start highlighted, and only ctc_AnimationStateChanged clears
                // this.
                ctc.Highlight = !alert.Viewed;
                ctc.Tag = alert;

                ctc.AnimationStateChanged += new EventHandler<CollapsableTitledControl.AnimationChangedEventArgs>(ctc_AnimationStateChanged);

                RowStyle style = new RowStyle();
                style.SizeType = SizeType.AutoSize;
                alertsTableLayoutPanel.RowStyles.Add(style);
                // The designer leaves one row, so each pass fills the last row and then adds one,
                // leaving an empty row at the end. With two alerts, the first goes to row 0
                // (RowCount 2) and the second to row 1 (RowCount 3).
                alertsTableLayoutPanel.Controls.Add(ctc, 0, alertsTableLayoutPanel.RowCount - 1);
                alertsTableLayoutPanel.RowCount++;
            }

            pageTitleLabel.SmartFont = new SmartFont(SmartFontSize.Header1, SmartFontStyle.Bold);
        }

        /// <summary>
        /// Any animation change on an unviewed alert marks it viewed, whatever e holds. Viewed
        /// alerts and controls without an IAlert Tag are left unchanged.
        /// </summary>
        private void ctc_AnimationStateChanged(object sender, CollapsableTitledControl.AnimationChangedEventArgs e)
        {
            if (sender is CollapsableTitledControl)
            {
                CollapsableTitledControl ctc = sender as CollapsableTitledControl;
                IAlert alert = ctc.Tag as IAlert;

                if (alert != null && !alert.Viewed)
                {
                    alert.Viewed = true;
                    ctc.Highlight = false;
                }
            }
        }
    }
}
