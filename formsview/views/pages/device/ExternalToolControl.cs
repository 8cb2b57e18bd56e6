/*
 * Shows one external tool as a clickable icon above its name, built from a ToolNode. The
 * constructor copies the node's name, command, arguments and icon into fields and fills the
 * controls. It then replaces the {windir} and {sysdir} placeholders in the command and arguments
 * with the Windows and system directories. Clicking the icon or the link passes the resolved
 * command and arguments to the main controller's action manager as a RunExternalToolAction.
 */
using meldanix.controllers;
using meldanix.models.properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using asapi;
using meldanix.controllers.actions.utility;
using meldanix.helpers.externalinterfaces;
using meldanix.views.custom.controls;

namespace formsview.views.pages.device
{
    internal class ExternalToolControl : UserControl
    {
        /// <summary>
        /// These hold values copied from the ToolNode once, in the constructor.
        /// applyExecutablePathFixes later rewrites the command and arguments in place.
        /// </summary>
        private string toolNameString;
        private string toolExecCommandString;
        private string toolExecArgumentsString;
        private string toolIconString;

        private IContainer components;
        private DoubleBufferedTableLayoutPanel tableLayoutPanel1;
        private DynamicPictureBox toolIcon;
        private SmartLinkLabel toolLink;

        public ExternalToolControl(ToolNode nodeElement)
        {
            InitializeComponent();
            toolNameString = nodeElement.name();
            toolExecCommandString = nodeElement.execCommand();
            toolExecArgumentsString = nodeElement.execArguments();
            toolIconString = nodeElement.icon();
            InitControl();
            // This runs after InitControl and rewrites only the command and arguments, so the
            // displayed name keeps any placeholder text. Both click handlers read the rewritten
            // values.
            applyExecutablePathFixes();
        }

        private void InitControl()
        {
            toolLink.Text = toolNameString;
            toolLink.AutoEllipsis = true;
            toolLink.AutoSizeVertical = true;
			toolIcon.Image = ImageManagerBase<Image, ImageManagerFactory>.GetImage32(toolIconString);
        }

        private void toolIcon_Click(object sender, EventArgs e)
        {
            MainController.Instance.ActionManager.Execute(new RunExternalToolAction(toolExecCommandString, toolExecArgumentsString));
        }

        /// <summary>
        /// Each placeholder is replaced wherever it occurs, so {sysdir}\tool.exe becomes the system
        /// directory followed by \tool.exe. Text without placeholders is left unchanged.
        /// </summary>
        private void applyExecutablePathFixes()
        {
            toolExecCommandString = toolExecCommandString.Replace("{windir}", meldanix.WindowsSystem.getWindowsDirectory());
            toolExecCommandString = toolExecCommandString.Replace("{sysdir}", meldanix.WindowsSystem.getWindowsSystemDirectory());
            toolExecArgumentsString = toolExecArgumentsString.Replace("{windir}", meldanix.WindowsSystem.getWindowsDirectory());
            toolExecArgumentsString = toolExecArgumentsString.Replace("{sysdir}", meldanix.WindowsSystem.getWindowsSystemDirectory());

        }

        private void toolLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            MainController.Instance.ActionManager.Execute(new RunExternalToolAction(toolExecCommandString, toolExecArgumentsString));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.tableLayoutPanel1 = new DoubleBufferedTableLayoutPanel(this.components);
            this.toolIcon = new DynamicPictureBox();
            this.toolLink = new SmartLinkLabel();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();

            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.toolIcon, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.toolLink, 0, 1);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new Size(90, 76);
            this.tableLayoutPanel1.TabIndex = 0;

            this.toolIcon.Anchor = AnchorStyles.Bottom;
            this.toolIcon.Cursor = Cursors.Hand;
            this.toolIcon.Location = new Point(29, 3);
            this.toolIcon.MaximumSize = new Size(48, 48);
            this.toolIcon.Name = "toolIcon";
            this.toolIcon.Size = new Size(32, 32);
            this.toolIcon.TabIndex = 0;
            this.toolIcon.TabStop = false;
            this.toolIcon.PercentageInitial = 100D;
            this.toolIcon.Click += new EventHandler(this.toolIcon_Click);

            this.toolLink.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.toolLink.AutoSizeVertical = true;
            this.toolLink.LinkBehavior = LinkBehavior.HoverUnderline;
            this.toolLink.Location = new Point(3, 38);
            this.toolLink.Name = "toolLink";
            this.toolLink.Size = new Size(84, 17);
            this.toolLink.TabIndex = 1;
            this.toolLink.TabStop = true;
            this.toolLink.Text = "linkLabel1";
            this.toolLink.TextAlign = ContentAlignment.TopCenter;
            this.toolLink.TitleStyle = false;
            this.toolLink.ToolTipText = "";
            this.toolLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.toolLink_LinkClicked);

            this.AutoScaleMode = AutoScaleMode.None;
            this.AutoSize = true;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Margin = new Padding(0);
            this.Name = "ExternalToolControl";
            this.Size = new Size(90, 76);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private static MeldanixLog LOG = MeldanixLog.GetLogger(typeof(ExternalToolControl));
    }
}
