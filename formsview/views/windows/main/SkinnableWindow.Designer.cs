using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using meldanix.views.custom.controls;

namespace formsview.views.windows.main
{
   partial class SkinnableWindow
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private DoubleBufferedTableLayoutPanel bodyLayoutPanel;
        private DoubleBufferedTableLayoutPanel headerTablePanel;
        private DoubleBufferedPanel mainPanel;
        private DynamicPictureBox minimizeButton;
        private DynamicPictureBox restoreButton;
        private DynamicPictureBox closeButton;
        private PictureBox pbCircle;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SkinnableWindow));
            this.pbCircle = new System.Windows.Forms.PictureBox();
            this.bodyLayoutPanel = new meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel(this.components);
            this.headerTablePanel = new meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel(this.components);
            this.minimizeButton = new meldanix.views.custom.controls.DynamicPictureBox();
            this.restoreButton = new meldanix.views.custom.controls.DynamicPictureBox();
            this.closeButton = new meldanix.views.custom.controls.DynamicPictureBox();
            this.mainPanel = new meldanix.views.custom.controls.DoubleBufferedPanel(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pbCircle)).BeginInit();
            this.bodyLayoutPanel.SuspendLayout();
            this.headerTablePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // pbCircle
            // 
            this.pbCircle.Location = new System.Drawing.Point(698, 1);
            this.pbCircle.Margin = new System.Windows.Forms.Padding(0);
            this.pbCircle.Name = "pbCircle";
            this.pbCircle.Size = new System.Drawing.Size(50, 50);
            this.pbCircle.TabIndex = 1;
            this.pbCircle.TabStop = false;
            this.pbCircle.Visible = false;
            this.pbCircle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbCircle_MouseMove);
            this.pbCircle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbCircle_MouseDown);
            this.pbCircle.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbCircle_MouseUp);
            // 
            // bodyLayoutPanel
            // 
            this.bodyLayoutPanel.ColumnCount = 1;
            this.bodyLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.bodyLayoutPanel.Controls.Add(this.headerTablePanel, 0, 0);
            this.bodyLayoutPanel.Controls.Add(this.mainPanel, 0, 1);
            this.bodyLayoutPanel.Location = new System.Drawing.Point(7, 32);
            this.bodyLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.bodyLayoutPanel.Name = "bodyLayoutPanel";
            this.bodyLayoutPanel.RowCount = 2;
            this.bodyLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.bodyLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.bodyLayoutPanel.Size = new System.Drawing.Size(880, 660);
            this.bodyLayoutPanel.TabIndex = 0;
            // 
            // headerTablePanel
            // 
            this.headerTablePanel.AutoSize = true;
            this.headerTablePanel.BackColor = System.Drawing.SystemColors.Control;
            this.headerTablePanel.ColumnCount = 4;
            this.headerTablePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.headerTablePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.headerTablePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.headerTablePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.headerTablePanel.Controls.Add(this.minimizeButton, 1, 0);
            this.headerTablePanel.Controls.Add(this.restoreButton, 2, 0);
            this.headerTablePanel.Controls.Add(this.closeButton, 3, 0);
            this.headerTablePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.headerTablePanel.Location = new System.Drawing.Point(0, 0);
            this.headerTablePanel.Margin = new System.Windows.Forms.Padding(0);
            this.headerTablePanel.Name = "headerTablePanel";
            this.headerTablePanel.RowCount = 1;
            this.headerTablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.headerTablePanel.Size = new System.Drawing.Size(880, 25);
            this.headerTablePanel.TabIndex = 0;
            this.headerTablePanel.DoubleClick += new System.EventHandler(this.restoreButton_Click);
            this.headerTablePanel.CellPaint += new TableLayoutCellPaintEventHandler(this.headerTablePanel_CellPaint);
            this.headerTablePanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.header_MouseMove);
            this.headerTablePanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.header_MouseDown);
            this.headerTablePanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.header_MouseUp);
            // 
            // minimizeButton
            // 
            this.minimizeButton.AnimationInterval = 25;
            this.minimizeButton.BackColor = System.Drawing.Color.Transparent;
            this.minimizeButton.CurrentStep = 0;
            this.minimizeButton.Image = null;
            this.minimizeButton.Location = new System.Drawing.Point(817, 3);
            this.minimizeButton.Name = "minimizeButton";
            this.minimizeButton.PercentageFinal = 100D;
            this.minimizeButton.PercentageInitial = 80D;
            this.minimizeButton.PictureAlignment = meldanix.views.custom.controls.PictureAlignments.Center;
            this.minimizeButton.Size = new System.Drawing.Size(16, 16);
            this.minimizeButton.TabIndex = 0;
            this.minimizeButton.TabStop = false;
            this.minimizeButton.TimeToFinishAnimation = 0.1D;
            this.minimizeButton.ToolTipText = "";
            this.minimizeButton.MouseLeave += new System.EventHandler(this.DPB_MouseLeave);
            this.minimizeButton.Click += new System.EventHandler(this.minimizeButton_Click);
            this.minimizeButton.MouseEnter += new System.EventHandler(this.DPB_MouseEnter);
            // 
            // restoreButton
            // 
            this.restoreButton.AnimationInterval = 25;
            this.restoreButton.BackColor = System.Drawing.Color.Transparent;
            this.restoreButton.CurrentStep = 0;
            this.restoreButton.Image = null;
            this.restoreButton.Location = new System.Drawing.Point(839, 3);
            this.restoreButton.Name = "restoreButton";
            this.restoreButton.PercentageFinal = 100D;
            this.restoreButton.PercentageInitial = 80D;
            this.restoreButton.PictureAlignment = meldanix.views.custom.controls.PictureAlignments.Center;
            this.restoreButton.Size = new System.Drawing.Size(16, 16);
            this.restoreButton.TabIndex = 0;
            this.restoreButton.TabStop = false;
            this.restoreButton.TimeToFinishAnimation = 0.1D;
            this.restoreButton.ToolTipText = "";
            this.restoreButton.MouseLeave += new System.EventHandler(this.DPB_MouseLeave);
            this.restoreButton.Click += new System.EventHandler(this.restoreButton_Click);
            this.restoreButton.MouseEnter += new System.EventHandler(this.DPB_MouseEnter);
            // 
            // closeButton
            // 
            this.closeButton.AnimationInterval = 25;
            this.closeButton.BackColor = System.Drawing.Color.Transparent;
            this.closeButton.CurrentStep = 0;
            this.closeButton.Image = null;
            this.closeButton.Location = new System.Drawing.Point(861, 3);
            this.closeButton.Name = "closeButton";
            this.closeButton.PercentageFinal = 100D;
            this.closeButton.PercentageInitial = 80D;
            this.closeButton.PictureAlignment = meldanix.views.custom.controls.PictureAlignments.Center;
            this.closeButton.Size = new System.Drawing.Size(16, 16);
            this.closeButton.TabIndex = 0;
            this.closeButton.TabStop = false;
            this.closeButton.TimeToFinishAnimation = 0.1D;
            this.closeButton.ToolTipText = "";
            this.closeButton.MouseLeave += new System.EventHandler(this.DPB_MouseLeave);
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            this.closeButton.MouseEnter += new System.EventHandler(this.DPB_MouseEnter);
            // 
            // mainPanel
            // 
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.Location = new System.Drawing.Point(0, 25);
            this.mainPanel.Margin = new System.Windows.Forms.Padding(0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(880, 635);
            this.mainPanel.TabIndex = 1;
            this.mainPanel.ThisThumbScroll = true;
            // 
            // SkinnableWindow
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(896, 701);
            this.Controls.Add(this.pbCircle);
            this.Controls.Add(this.bodyLayoutPanel);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SkinnableWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SkinnableWindow";
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SkinnableWindow_MouseUp);
            this.DoubleClick += new System.EventHandler(this.SkinnableWindow_DoubleClick);
            this.Activated += new System.EventHandler(this.SkinnableWindow_Activated);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SkinnableWindow_MouseDown);
            this.Move += new System.EventHandler(this.SkinnableWindow_Move);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainWindow_FormClosing);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SkinnableWindow_MouseMove);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainWindow_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.pbCircle)).EndInit();
            this.bodyLayoutPanel.ResumeLayout(false);
            this.bodyLayoutPanel.PerformLayout();
            this.headerTablePanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
