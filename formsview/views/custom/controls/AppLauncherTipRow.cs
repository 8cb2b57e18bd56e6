/*
 * Shows a tip as a one-row table, with a 16-pixel "na" icon in column 0 and a link label in column
 * 1 whose text is the tip text. Either constructor, from a Tip object or from two strings, builds
 * the same layout and stores the extended text on the label's Tag. A click reads that Tag back and
 * hands it as the argument string to an action that runs applauncher.exe, so the extended text is
 * what the launcher receives.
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

namespace formsview.views.custom.controls
{
    class AppLauncherTipRow : DoubleBufferedTableLayoutPanel
    {
        /// <summary>
        /// Set only by the Tip constructor; the string constructor leaves it null.
        /// </summary>
        Tip tip;
        SmartLinkLabel linkLabel;
        

        /// <summary>
        /// Reads text() for the visible label and extended_text() for the launcher argument, so tip
        /// must not be null.
        /// </summary>
        public AppLauncherTipRow(Tip tip)
        {
            this.tip = tip;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.GrowStyle = TableLayoutPanelGrowStyle.AddRows;
            
            this.Dock = DockStyle.Fill;
            this.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            
            // We really want one row and only one row
            this.RowCount = 1;
            this.ColumnCount = 2;

            linkLabel = new SmartLinkLabel();
            linkLabel.AutoSizeVertical = true;
            linkLabel.Dock = DockStyle.None;
            linkLabel.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            linkLabel.SmartColor = AppSetting.COLOR_CPANEL_BODY_LINKCOLOR.ColorValue;
            linkLabel.ForeColor = AppSetting.COLOR_CPANEL_BODY_FORECOLOR.ColorValue;
            linkLabel.PostResizeParentLayout = true;
            linkLabel.SmartLinkLabelBehavior = SmartLinkLabelBehavior.AnchorText;
            linkLabel.Text = tip.text();
            linkLabel.Tag = tip.extended_text();
            linkLabel.Click += new EventHandler(OnLinkClicked);

            DynamicPictureBox pic = new DynamicPictureBox();
            pic.Image = ImageManagerFactory.GetImage16("na");
            pic.Dock = DockStyle.Fill;

            this.Controls.Add(pic, 0, 0);
            this.Controls.Add(linkLabel, 1, 0);
        }

        /// <summary>
        /// Builds the same row from plain strings without a Tip; tipExtendedText becomes the
        /// launcher argument.
        /// </summary>
        public AppLauncherTipRow(string tipText, string tipExtendedText)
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
            linkLabel.SmartLinkLabelBehavior = SmartLinkLabelBehavior.AnchorText;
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

            // The Tag is read with 'as string', so a non-string Tag reaches the action as null
            // instead of throwing. The source is the label this row subscribed to.
            MainController.Instance.ActionManager.Execute(new RunExternalToolAction("applauncher.exe", a.Tag as string));
        }
    }
}
