using System;
using System.Text;
using System.Windows.Forms;

using PelviMex.Actions;
using meldanix.models.properties;
using meldanix.views.custom.controls;
using meldanix.controllers;
using meldanix.controllers.actions.pagenav;
using meldanix.controllers.actions.utility;
using asapi;
using System.Diagnostics;
using formsview.controllers.actions.pagenav;
using meldanix.models.script;

namespace formsview.views.custom.controls
{
    class UrlTipRow : DoubleBufferedTableLayoutPanel
    {
        SmartLinkLabel linkLabel;
        /// <summary>
        /// May be null. Then the description falls back to the script's own, and no test run specs
        /// are copied.
        /// </summary>
        asapi.Device device;

        public UrlTipRow(string tipText, string tipExtendedText, asapi.Device device)
        {
            this.device = device;

            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            GrowStyle = TableLayoutPanelGrowStyle.AddRows;

            Dock = DockStyle.Fill;
            Anchor = AnchorStyles.Left | AnchorStyles.Right;

            // We really want one row and only one row
            RowCount = 1;
            ColumnCount = 2;

            linkLabel = new SmartLinkLabel();
            linkLabel.Text = tipText;
            linkLabel.AutoSizeVertical = true;
            linkLabel.Dock = DockStyle.None;
            linkLabel.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            linkLabel.SmartColor = AppSetting.COLOR_CPANEL_BODY_LINKCOLOR.ColorValue;
            linkLabel.ForeColor = AppSetting.COLOR_CPANEL_BODY_FORECOLOR.ColorValue;
            linkLabel.PostResizeParentLayout = true;
            linkLabel.Tag = tipExtendedText;
            linkLabel.Click += new EventHandler(OnLinkClicked);

            DynamicPictureBox pic = new DynamicPictureBox();
            pic.Image = ImageManagerFactory.GetImage16("na");
            pic.Dock = DockStyle.Fill;

            Controls.Add(pic, 0, 0);
            Controls.Add(linkLabel, 1, 0);
        }

        
        void OnLinkClicked(object source, EventArgs args)
        {
            Control a = (Control)source;

            string url = a.Tag as string;
            if (url.StartsWith("script://"))
            {
                url = url.Replace("script://", "");

                Script s = new Script();
                s.loadFromFile("scripts\\" + url);

                // Copies the passes from the loaded script into a new script that receives only
                // the matching runs.
                Script sToRun = new Script();
                sToRun.setPasses(s.passes());
                // An empty description falls back to the device name, when there is a device; otherwise
                // the description is used as a localization key.
                if (s.description() == "")
                {
                    sToRun.setDescription(device != null ? device.name() : s.description());    
                }
                else
                {
                    sToRun.setDescription(MeldanixLocalization.GetString(s.description()));
                }

                for (uint i = 0; i < s.testRunSpecCount(); i++)
                {
                    // A spec is kept only when its device's hwLocator equals this row's device's.
                    // With no device, none are kept and the page gets a script with no runs.
                    if (device != null && s.testRunSpecAtIndex(i).device().hwLocator() == device.hwLocator())
                        sToRun.append(s.testRunSpecAtIndex(i));
                }

                MainController.Instance.ActionManager.Execute(new ShowScriptRunningPage(new UIScriptContainer(sToRun, device)));
            }
            else
            {
                // Non-script targets are handed to Process.Start, which opens them with whatever
                // handles that kind of URL or file.
                Process.Start(url);
            }
            
        }
    }
}
