/*
 * Builds a one-row, two-column tip row with a 16-pixel "na" icon beside a clickable link label.
 * Clicking the label runs applauncher.exe with a command built from the clicked control, then
 * starts a hardware enumeration. The extended tip text rides on the label's Tag, where the
 * launch-command helper can reach it through the control it is given.
 */
using System;
using System.Windows.Forms;

using PelviMex.Actions;
using meldanix.models.properties;
using meldanix.views.custom.controls;
using meldanix.controllers;
using meldanix.controllers.actions.pagenav;
using meldanix.controllers.actions.utility;
using asapi;
using formsview.controllers.actions.pagenav;
using meldanix.models.script;

namespace formsview.views.custom.controls
{
    class AppLauncherAndRefreshSysInfoTipRow : DoubleBufferedTableLayoutPanel
    {
        SmartLinkLabel linkLabel;

        public AppLauncherAndRefreshSysInfoTipRow(string tipText, string tipExtendedText)
        {
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.GrowStyle = TableLayoutPanelGrowStyle.AddRows;

            this.Dock = DockStyle.Fill;
            this.Anchor = AnchorStyles.Left | AnchorStyles.Right;

            // We really want one row and only one row
            this.RowCount = 1;
            this.ColumnCount = 2;

            linkLabel = new SmartLinkLabel();
            linkLabel.Text = tipText;
            linkLabel.AutoSizeVertical = true;
            linkLabel.Dock = DockStyle.None;
            linkLabel.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            linkLabel.SmartColor = AppSetting.COLOR_CPANEL_BODY_LINKCOLOR.ColorValue;
            linkLabel.ForeColor = AppSetting.COLOR_CPANEL_BODY_FORECOLOR.ColorValue;
            linkLabel.PostResizeParentLayout = true;
            // The Tag carries the extended text, so the click handler needs only the sender to
            // build the launch command.
            linkLabel.Tag = tipExtendedText;
            linkLabel.Click += new EventHandler(OnLinkClicked);

            DynamicPictureBox pic = new DynamicPictureBox();
            pic.Image = ImageManagerFactory.GetImage16("na");
            pic.Dock = DockStyle.Fill;

            this.Controls.Add(pic, 0, 0);
            this.Controls.Add(linkLabel, 1, 0);
        }

        void OnLinkClicked(object source, EventArgs args)
        {
            Control a = (Control)source;

            // The launch action is executed before the enumeration below, so the two requests
            // reach the action manager in that order.
            MainController.Instance.ActionManager.Execute(new RunExternalToolAction("applauncher.exe", LaunchTypeHelper.BuildLaunchCommand(a)));

            bool detectedBiosDataIsValid = true;
            // The same true value fills both constructor arguments of the enumeration action.
            MainController.Instance.ActionManager.Execute(new EnumerateHardwareAction(detectedBiosDataIsValid, detectedBiosDataIsValid));
        }

        
    }
}
