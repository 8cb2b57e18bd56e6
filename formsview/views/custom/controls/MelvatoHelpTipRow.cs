/*
 * Shows a help tip as a one-row table, with a 16-pixel "help" icon in column 0 and a link label in
 * column 1. Both constructors put the tip text on the label and store the given Test object on its
 * Tag. Clicking the label reads that Test back from the Tag and runs a ShowHelpWindow action for
 * it, so the row needs no other state to open the matching help.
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
    class MelvatoHelpTipRow : DoubleBufferedTableLayoutPanel
    {
        /// <summary>
        /// Set only by the Tip constructor; the string constructor leaves it null.
        /// </summary>
        Tip tip;
        SmartLinkLabel linkLabel;
        

        /// <summary>
        /// Unlike the launcher rows, the Tag holds a Test object rather than a string, and the
        /// label text comes from tip.text().
        /// </summary>
        public MelvatoHelpTipRow(Tip tip, Test test)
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
            linkLabel.Text = tip.text();
            linkLabel.AutoSizeVertical = true;
            linkLabel.Dock = DockStyle.None;
            linkLabel.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            linkLabel.SmartColor = AppSetting.COLOR_CPANEL_BODY_LINKCOLOR.ColorValue;
            linkLabel.ForeColor = AppSetting.COLOR_CPANEL_BODY_FORECOLOR.ColorValue;
            linkLabel.PostResizeParentLayout = true;
            linkLabel.SmartLinkLabelBehavior = SmartLinkLabelBehavior.AnchorText;
            linkLabel.Tag = test;
            linkLabel.Click += new EventHandler(OnLinkClicked);

            DynamicPictureBox pic = new DynamicPictureBox();
            pic.Image = ImageManagerFactory.GetImage16("help");
            pic.Dock = DockStyle.Fill;

            this.Controls.Add(pic, 0, 0);
            this.Controls.Add(linkLabel, 1, 0);
        }

        /// <summary>
        /// Builds the same layout from a plain string; only the order of the property assignments
        /// differs from the Tip constructor.
        /// </summary>
        public MelvatoHelpTipRow(string tipText, Test test)
        {
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.GrowStyle = TableLayoutPanelGrowStyle.AddRows;

            this.Dock = DockStyle.Fill;
            this.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            
            AutoSize = true;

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
            // The Test stored here is the only input the click handler uses.
            linkLabel.Tag = test;
            linkLabel.Click += new EventHandler(OnLinkClicked);

            DynamicPictureBox pic = new DynamicPictureBox();
            pic.Image = ImageManagerFactory.GetImage16("help");
            pic.Dock = DockStyle.Fill;

            this.Controls.Add(pic, 0, 0);
            this.Controls.Add(linkLabel, 1, 0);
        }

        void OnLinkClicked(object source, EventArgs args)
        {
            Control a = (Control)source;

            // 'as asapi.Test' yields null when the Tag holds anything else, so the help action
            // then receives null instead of the cast throwing.
            MainController.Instance.ActionManager.Execute(new ShowHelpWindow(a.Tag as asapi.Test));
        }
    }
}
