/*
 * Lays out a row of ExternalToolControl tiles, inside a group box, for the tools directly under a
 * category. SetTools walks the category's top-level nodes. It keeps only tool nodes whose command
 * file is found in the current directory or on PATH, and appends each as a new column, since the
 * table grows by columns. The control shows no tools until SetTools is called.
 */
using asapi;
using meldanix.controllers.actions.utility;
using meldanix.helpers.externalinterfaces;
using meldanix.models.categorizer;
using meldanix.views.custom.controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;


namespace formsview.views.pages.device.touch
{
    internal class ToolsForCategoryControl : UserControl
    {
        private IContainer components;
        private DoubleBufferedTableLayoutPanel doubleBufferedTableLayoutPanel1;
        private SmartGroupBox smartGroupBox1;

        public ToolsForCategoryControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each call adds to the existing tiles rather than replacing them. The file check uses the
        /// command as the node stores it, before ExternalToolControl substitutes {windir} or
        /// {sysdir}.
        /// </summary>
        public void SetTools( CategoryNode category )
        {
            foreach (ICategoryNode node in CategorizerUtility.GetListOfTopLevelNodes(category))
            {
                if (node is ToolNode)
                {
                    ToolNode tn = node as ToolNode;
                   
                    // only show tools that have binaries on the path and exist
                    // fixes bug 18981
                    if (CommandExistsInPathEnvironment(tn.execCommand()))
                    {
                        ExternalToolControl externalToolControl = new ExternalToolControl(tn);
                        log.Debug("Adding control for " + tn.name());
                        externalToolControl.Anchor = AnchorStyles.None;
                        externalToolControl.Dock = DockStyle.Fill;
                        // Every tile adds another 100 percent column style, and equal percent
                        // styles share the width evenly.
                        ColumnStyle columnStyle = new ColumnStyle(SizeType.Percent, 100F);
                        this.doubleBufferedTableLayoutPanel1.ColumnStyles.Add(columnStyle);
                        this.doubleBufferedTableLayoutPanel1.Controls.Add(externalToolControl);
                    }
                }
            }
        }

        /// <summary>
        /// Returns true at the first file that exists. It tries the current directory, then each
        /// semicolon-separated PATH entry joined to the command with a backslash. For example, PATH
        /// C:\Windows;C:\Tools and command x.exe tries C:\Windows\x.exe and then C:\Tools\x.exe.
        /// </summary>
        private bool CommandExistsInPathEnvironment(string command)
        {
            // see if executable is in the current directory first
            string curDir = Environment.CurrentDirectory + "\\";
            if (File.Exists(curDir + command))
            {
                return true;
            }

            string path = Environment.GetEnvironmentVariable("PATH");
            // Expands any %NAME% references left in PATH; if PATH is not set, the null value makes
            // this call throw ArgumentNullException.
            path = Environment.ExpandEnvironmentVariables(path);

            string[] pathElements = path.Split(new char[] { ';' });

            string currentDir = Environment.CurrentDirectory + "\\";

            if (File.Exists(currentDir + command))
            {
                return true;
            }
            // otherwise, check the path for things
            for (uint i = 0; i < pathElements.Length; ++i)
            {
                string currPath = pathElements[i] + "\\" + command;
                if (File.Exists(currPath))
                {
                    return true;
                }
            }

            return false;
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
            this.doubleBufferedTableLayoutPanel1 = new DoubleBufferedTableLayoutPanel(this.components);
            this.smartGroupBox1 = new SmartGroupBox();
            this.smartGroupBox1.SuspendLayout();
            this.SuspendLayout();

            this.doubleBufferedTableLayoutPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.doubleBufferedTableLayoutPanel1.ColumnCount = 1;
            this.doubleBufferedTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.doubleBufferedTableLayoutPanel1.GrowStyle = TableLayoutPanelGrowStyle.AddColumns;
            this.doubleBufferedTableLayoutPanel1.Location = new Point(6, 13);
            this.doubleBufferedTableLayoutPanel1.Name = "doubleBufferedTableLayoutPanel1";
            this.doubleBufferedTableLayoutPanel1.RowCount = 1;
            this.doubleBufferedTableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.doubleBufferedTableLayoutPanel1.Size = new Size(910, 131);
            this.doubleBufferedTableLayoutPanel1.TabIndex = 0;

            this.smartGroupBox1.Controls.Add(this.doubleBufferedTableLayoutPanel1);
            this.smartGroupBox1.Dock = DockStyle.Fill;
            this.smartGroupBox1.Location = new Point(0, 0);
            this.smartGroupBox1.Name = "smartGroupBox1";
            this.smartGroupBox1.Size = new Size(922, 150);
            this.smartGroupBox1.TabIndex = 1;
            this.smartGroupBox1.TabStop = false;

            this.AutoScaleMode = AutoScaleMode.None;
            this.AutoSize = true;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.smartGroupBox1);
            this.DoubleBuffered = true;
            this.Name = "ToolsForCategoryControl";
            this.Size = new Size(922, 150);
            this.smartGroupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private readonly static MeldanixLog log = MeldanixLog.GetLogger(typeof(ToolsForCategoryControl));
    }
}
