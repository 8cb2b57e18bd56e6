/*
 * Builds one entry for a list of help or troubleshooting items: an icon on the left spanning two
 * rows, with a link-styled title above a description on the right. Pages call the static AddItem
 * helpers. These localize the title and description keys, store the link object on the title's Tag
 * and append the entry to a table the caller owns. When the title is clicked, the stored object
 * goes to the main controller's action manager, but only if it is an IAction.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using meldanix.controllers;
using meldanix.views.custom.controls;
using meldanix.models.properties;
using PelviMex.Actions;
using formsview.controllers.actions.pagenav;


namespace formsview.views.pages.diagnosticsandtools
{
    internal class MoreItemControl : UserControl
    {
        private System.ComponentModel.IContainer components;
        private DoubleBufferedTableLayoutPanel itemTable;
        private DynamicPictureBox itemIcon;
        private SmartLabel itemDescription;
        private SmartLinkLabel itemLink;

        public MoreItemControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// These setters only forward values to the child controls; there are no getters, so
        /// callers cannot read the values back.
        /// </summary>
        public Image Image
        {
            set
            {
                this.itemIcon.Image = value;
            }
        }

        public String Description
        {
            set
            {
                this.itemDescription.Text = value;
            }
        }

        public String Title
        {
            set
            {
                this.itemLink.Text = value;
            }
        }

        /// <summary>
        /// Stored on the link's Tag and read back by itemLink_Clicked; any value that is not an
        /// IAction, such as an empty string, makes the click do nothing.
        /// </summary>
        public object TitleLink
        {
            set
            {
                this.itemLink.Tag = value;
            }
        }

        private void itemLink_Clicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SmartLinkLabel label = (SmartLinkLabel)sender;
            if (label.Tag is IAction)
            {
                IAction action = (IAction)label.Tag;
                if (action != null)
                {
                    MainController.Instance.ActionManager.Execute(action);
                }
            }
        }


        /// <summary>
        /// Replaces the table's last row style with AutoSize, puts the entry in that row, then adds
        /// a row with a 99 percent style to take the spare height. The table must hold at least
        /// RowCount row styles. Example: a table with RowCount 1 and styles 50%, 50% ends with
        /// RowCount 2 and styles AutoSize, 50%, 99%.
        /// </summary>
        public static void AddItem(Image image, String title, Object titlelink, String description, DoubleBufferedTableLayoutPanel table)
        {
            MoreItemControl itemControl = new MoreItemControl();
            itemControl.Image = image;
            itemControl.Title = MeldanixLocalization.GetString(title);
            itemControl.TitleLink = titlelink;
            itemControl.Description = MeldanixLocalization.GetString(description);
            itemControl.Padding = new Padding(5, 5, 5, 5);

            table.RowStyles[table.RowCount - 1] = new RowStyle(SizeType.AutoSize);
            table.Controls.Add(itemControl, 0, table.RowCount - 1);
            table.RowCount++;
            table.RowStyles.Add(new RowStyle(SizeType.Percent, 99f));
        }

        /// <summary>
        /// Runs exactly the same steps as AddItem.
        /// </summary>
        public static void AddItemForIPageAction(Image image, String title, Object titlelink, String description, DoubleBufferedTableLayoutPanel table)
        {
            MoreItemControl itemControl = new MoreItemControl();
            itemControl.Image = image;
            itemControl.Title = MeldanixLocalization.GetString(title);
            itemControl.TitleLink = titlelink;
            itemControl.Description = MeldanixLocalization.GetString(description);
            itemControl.Padding = new Padding(5, 5, 5, 5);

            table.RowStyles[table.RowCount - 1] = new RowStyle(SizeType.AutoSize);
            table.Controls.Add(itemControl, 0, table.RowCount - 1);
            table.RowCount++;
            table.RowStyles.Add(new RowStyle(SizeType.Percent, 99f));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a 2x2 table with the icon spanning both rows of the auto-sized first
        /// column, the link in the top-right cell and the description below it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.itemTable = new DoubleBufferedTableLayoutPanel(this.components);
            this.itemIcon = new DynamicPictureBox();
            this.itemDescription = new SmartLabel();
            this.itemLink = new SmartLinkLabel();
            this.itemTable.SuspendLayout();
            this.SuspendLayout();
            // 
            // itemTable
            // 
            this.itemTable.AutoSize = true;
            this.itemTable.ColumnCount = 2;
            this.itemTable.ColumnStyles.Add(new ColumnStyle());
            this.itemTable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.itemTable.Controls.Add(this.itemIcon, 0, 0);
            this.itemTable.Controls.Add(this.itemDescription, 1, 1);
            this.itemTable.Controls.Add(this.itemLink, 1, 0);
            this.itemTable.Dock = DockStyle.Fill;
            this.itemTable.Location = new Point(0, 0);
            this.itemTable.Name = "itemTable";
            this.itemTable.RowCount = 2;
            this.itemTable.RowStyles.Add(new RowStyle(SizeType.Percent, 38.63636F));
            this.itemTable.RowStyles.Add(new RowStyle(SizeType.Percent, 61.36364F));
            this.itemTable.Size = new Size(400, 44);
            this.itemTable.TabIndex = 0;
            // 
            // itemIcon
            // 
            this.itemIcon.Anchor = AnchorStyles.None;
            this.itemIcon.AnimationInterval = 25;
            this.itemIcon.BackColor = Color.Transparent;
            this.itemIcon.CurrentStep = 0;
            this.itemIcon.Image = null;
            this.itemIcon.Location = new Point(0, 10);
            this.itemIcon.Margin = new Padding(10, 0, 0, 0);
            this.itemIcon.Name = "itemIcon";
            this.itemIcon.PercentageFinal = 100D;
            this.itemIcon.PercentageInitial = 80D;
            this.itemIcon.PictureAlignment = PictureAlignments.Center;
            this.itemTable.SetRowSpan(this.itemIcon, 2);
            this.itemIcon.Size = new Size(45, 23);
            this.itemIcon.TabIndex = 0;
            this.itemIcon.TabStop = false;
            this.itemIcon.TimeToFinishAnimation = 0.2;
            this.itemIcon.ToolTipText = "";
            // 
            // itemDescription
            // 
            this.itemDescription.ApplyDialogStyle = true;
            this.itemDescription.AutoSize = true;
            this.itemDescription.Location = new Point(50, 16);
            this.itemDescription.Margin = new Padding(5, 0, 0, 0);
            this.itemDescription.Name = "itemDescription";
            this.itemDescription.Size = new Size(0, 13);
            this.itemDescription.TabIndex = 1;
            // 
            // itemLink
            // 
            this.itemLink.ApplyDialogStyle = true;
            this.itemLink.AutoSize = true;
            this.itemLink.LinkBehavior = LinkBehavior.HoverUnderline;
            this.itemLink.Location = new Point(50, 0);
            this.itemLink.Margin = new Padding(5, 0, 0, 0);
            this.itemLink.Name = "itemLink";
            this.itemLink.Size = new Size(0, 13);
            this.itemLink.TabIndex = 2;
            this.itemLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.itemLink_Clicked);
            // 
            // MoreItemControl
            // 
            this.AutoSize = true;
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.itemTable);
            this.Margin = new Padding(0);
            this.Name = "MoreItemControl";
            this.Size = new Size(400, 44);
            this.itemTable.ResumeLayout(false);
            this.itemTable.PerformLayout();
            this.ResumeLayout(false);
        }

    }
}
