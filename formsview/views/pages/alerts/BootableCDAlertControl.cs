/*
 * Alert body recommending a bootable diagnostic CD. The constructor sets the images, localized
 * text, font and colors. The designer wires both the link icon and the link label to
 * createBootableCDLink_Click, which runs the CREATE_BOOTABLE_CD action through MainController's
 * ActionManager.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using meldanix.views.custom.controls;
using meldanix.models.properties;
using meldanix.controllers;
using meldanix.views.custom.utilities;
using PelviMex.Core.Enums;
using PelviMex.Helpers;
using meldanix.models.externaltools;

namespace formsview.views.pages.alerts
{
    internal partial class BootableCDAlertControl : UserControl
    {
        public BootableCDAlertControl()
        {
            InitializeComponent();

            headerPicture.Image = ImageManager.GetImage48("results");
            messageLabel.Text = MeldanixLocalization.GetString("recommendedTipDescription");

            linkImage.Image = ImageManager.GetImage24("yield-1");
            linkLabel.Text = MeldanixLocalization.GetString("CUIWindow.bootableDiagnosticCD");

            messageLabel.SmartFont = new SmartFont(SmartFontStyle.Bold);
            messageLabel.PostResizeParentLayout = true;

            messageLabel.SmartColor = AppSetting.COLOR_CPANEL_BODY_FORECOLOR.ColorValue;
            linkLabel.ForeColor = AppSetting.COLOR_CPANEL_BODY_FORECOLOR.ColorValue;
            linkLabel.SmartColor = AppSetting.COLOR_CPANEL_BODY_LINKCOLOR.ColorValue;
        }

        /// <summary>
        /// Ignores sender and e, so the icon and the label start the same action.
        /// </summary>
        private void createBootableCDLink_Click(object sender, EventArgs e)
        {
            MainController.Instance.ActionManager.Execute(ExternalToolsUtility.CREATE_BOOTABLE_CD);
        }
    }
}
