using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;
using meldanix.models.properties;
using meldanix.views.custom.controls;
using meldanix.views.custom.utilities;

namespace formsview.views.pages.testing.scriptrunning
{
    partial class TestRunRow
    {
        #region Windows Form Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (testObserverWrapper != null))
            {
                testObserverWrapper.OnTestStateChanged -= new meldanix.models.scriptlet.external.TestRunObserverEventHandlerDelegate(HandleTestChange);
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			this.testRunningLayoutPanel = new meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel(this.components);
			this.testNameLabel = new meldanix.views.custom.controls.SmartLabel();
			this.progressMessageLabel = new meldanix.views.custom.controls.SmartLabel();
			this.progressBar = new meldanix.views.custom.controls.SmartProgressBar();
			this.percentageLabel = new meldanix.views.custom.controls.SmartLabel();
			this.progressImage = new PictureBox();
			this.bodyTableLayoutPanel = new meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel(this.components);
			this.multiPassLayoutPanel = new meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel(this.components);
			this.PassesLabel = new meldanix.views.custom.controls.SmartLabel();
			this.summaryInfoImage = new PictureBox();
			this.summaryInfoLink = new meldanix.views.custom.controls.SmartLinkLabel();
			this.testRunningLayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.progressImage)).BeginInit();
			this.bodyTableLayoutPanel.SuspendLayout();
			this.multiPassLayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.summaryInfoImage)).BeginInit();
			this.SuspendLayout();
			// 
			// testRunningLayoutPanel
			// 
			this.testRunningLayoutPanel.AutoSize = true;
			this.testRunningLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.testRunningLayoutPanel.ColumnCount = 5;
			this.testRunningLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 200.0F));
			this.testRunningLayoutPanel.ColumnStyles.Add(new ColumnStyle());
			this.testRunningLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.testRunningLayoutPanel.ColumnStyles.Add(new ColumnStyle());
			this.testRunningLayoutPanel.ColumnStyles.Add(new ColumnStyle());
			this.testRunningLayoutPanel.Controls.Add(this.testNameLabel, 0, 0);
			this.testRunningLayoutPanel.Controls.Add(this.progressMessageLabel, 2, 0);
			this.testRunningLayoutPanel.Controls.Add(this.progressBar, 4, 0);
			this.testRunningLayoutPanel.Controls.Add(this.percentageLabel, 3, 0);
			this.testRunningLayoutPanel.Controls.Add(this.progressImage, 1, 0);
			this.testRunningLayoutPanel.Dock = DockStyle.Fill;
			this.testRunningLayoutPanel.Location = new Point(0, 0);
			this.testRunningLayoutPanel.Margin = new Padding(0);
			this.testRunningLayoutPanel.Name = "testRunningLayoutPanel";
			this.testRunningLayoutPanel.RowCount = 1;
			this.testRunningLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			this.testRunningLayoutPanel.Size = new Size(453, 22);
			this.testRunningLayoutPanel.TabIndex = 0;
			// 
			// testNameLabel
			// 
			this.testNameLabel.Anchor = ((AnchorStyles)(((AnchorStyles.Left | AnchorStyles.Right))));
			this.testNameLabel.ApplyDialogStyle = true;
			this.testNameLabel.AutoSizeVertical = true;
			this.testNameLabel.Location = new Point(3, 4);
			this.testNameLabel.Name = "testNameLabel";
			this.testNameLabel.Size = new Size(194, 13);
			this.testNameLabel.TabIndex = 0;
			this.testNameLabel.Text = "Test Name";
			this.testNameLabel.UseMnemonic = false;
			// 
			// progressMessageLabel
			// 
			this.progressMessageLabel.Anchor = ((AnchorStyles)(((AnchorStyles.Left | AnchorStyles.Right))));
			this.progressMessageLabel.ApplyDialogStyle = true;
			this.progressMessageLabel.AutoSizeVertical = true;
			this.progressMessageLabel.Location = new Point(225, 4);
			this.progressMessageLabel.Name = "progressMessageLabel";
			this.progressMessageLabel.Size = new Size(67, 13);
			this.progressMessageLabel.TabIndex = 1;
			this.progressMessageLabel.Text = "Test Status";
			this.progressMessageLabel.UseMnemonic = false;
			// 
			// progressBar
			// 
			this.progressBar.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
							| AnchorStyles.Right)));
			this.progressBar.Location = new Point(325, 3);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new Size(125, 14);
			this.progressBar.Style = ProgressBarStyle.Blocks;
			this.progressBar.TabIndex = 2;
			// 
			// percentageLabel
			// 
			this.percentageLabel.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
							| AnchorStyles.Right)));
			this.percentageLabel.ApplyDialogStyle = true;
			this.percentageLabel.AutoSize = true;
			this.percentageLabel.Location = new Point(298, 0);
			this.percentageLabel.Name = "percentageLabel";
			this.percentageLabel.Size = new Size(21, 13);
			this.percentageLabel.TabIndex = 3;
			this.percentageLabel.Text = "0%";
			this.percentageLabel.UseMnemonic = false;
			// 
			// progressImage
			// 
			this.progressImage.Anchor = ((AnchorStyles)(((AnchorStyles.Left | AnchorStyles.Right))));
			this.progressImage.Location = new Point(203, 3);
			this.progressImage.Name = "progressImage";
			this.progressImage.Size = new Size(16, 16);
			this.progressImage.TabIndex = 4;
			this.progressImage.TabStop = false;
			// 
			// bodyTableLayoutPanel
			// 
			this.bodyTableLayoutPanel.AutoSize = true;
			this.bodyTableLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.bodyTableLayoutPanel.ColumnCount = 1;
			this.bodyTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
			this.bodyTableLayoutPanel.Controls.Add(this.testRunningLayoutPanel, 0, 0);
			this.bodyTableLayoutPanel.Controls.Add(this.multiPassLayoutPanel, 0, 1);
			this.bodyTableLayoutPanel.Dock = DockStyle.Fill;
			this.bodyTableLayoutPanel.Location = new Point(0, 0);
			this.bodyTableLayoutPanel.Name = "bodyTableLayoutPanel";
			this.bodyTableLayoutPanel.RowCount = 2;
			this.bodyTableLayoutPanel.RowStyles.Add(new RowStyle());
			this.bodyTableLayoutPanel.RowStyles.Add(new RowStyle());
			this.bodyTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
			this.bodyTableLayoutPanel.Size = new Size(453, 45);
			this.bodyTableLayoutPanel.TabIndex = 1;
			// 
			// multiPassLayoutPanel
			// 
			this.multiPassLayoutPanel.AutoSize = true;
			this.multiPassLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.multiPassLayoutPanel.ColumnCount = 3;
			this.multiPassLayoutPanel.ColumnStyles.Add(new ColumnStyle());
			this.multiPassLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 40F));
			this.multiPassLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.multiPassLayoutPanel.Controls.Add(this.PassesLabel, 0, 0);
			this.multiPassLayoutPanel.Controls.Add(this.summaryInfoImage, 1, 0);
			this.multiPassLayoutPanel.Controls.Add(this.summaryInfoLink, 2, 0);
			this.multiPassLayoutPanel.Dock = DockStyle.Fill;
			this.multiPassLayoutPanel.Location = new Point(0, 22);
			this.multiPassLayoutPanel.Margin = new Padding(0);
			this.multiPassLayoutPanel.Name = "multiPassLayoutPanel";
			this.multiPassLayoutPanel.RowCount = 1;
			this.multiPassLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			this.multiPassLayoutPanel.Size = new Size(453, 23);
			this.multiPassLayoutPanel.TabIndex = 2;
			this.multiPassLayoutPanel.Visible = false;
			// 
			// PassesLabel
			// 
			this.PassesLabel.ApplyDialogStyle = true;
			this.PassesLabel.AutoSize = true;
			this.PassesLabel.Location = new Point(3, 3);
			this.PassesLabel.Margin = new Padding(3);
			this.PassesLabel.Name = "PassesLabel";
			this.PassesLabel.Size = new Size(67, 13);
			this.PassesLabel.TabIndex = 1;
			this.PassesLabel.Text = "PassesLabel";
			this.PassesLabel.UseMnemonic = false;
			// 
			// summaryInfoImage
			// 
			this.summaryInfoImage.Anchor = AnchorStyles.Right;
			this.summaryInfoImage.Cursor = Cursors.Hand;
			this.summaryInfoImage.Location = new Point(94, 3);
			this.summaryInfoImage.Name = "summaryInfoImage";
			this.summaryInfoImage.Size = new Size(16, 16);
			this.summaryInfoImage.TabIndex = 2;
			this.summaryInfoImage.TabStop = false;
			this.summaryInfoImage.Visible = false;
			this.summaryInfoImage.Click += new System.EventHandler(this.summaryInfo_Click);
			// 
			// summaryInfoLink
			// 
			this.summaryInfoLink.ApplyDialogStyle = true;
			this.summaryInfoLink.AutoSize = true;
			this.summaryInfoLink.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.summaryInfoLink.Location = new Point(116, 3);
			this.summaryInfoLink.Margin = new Padding(3);
			this.summaryInfoLink.Name = "summaryInfoLink";
			this.summaryInfoLink.Size = new Size(86, 13);
			this.summaryInfoLink.TabIndex = 3;
			this.summaryInfoLink.TabStop = true;
			this.summaryInfoLink.Text = "summaryInfoLink";
			this.summaryInfoLink.Visible = false;
			this.summaryInfoLink.Click += new System.EventHandler(this.summaryInfo_Click);
			// 
			// TestRunRow
			// 
			this.AutoScaleMode = AutoScaleMode.None;
			this.AutoSize = true;
			this.BackColor = Color.Transparent;
			this.BackgroundImageLayout = ImageLayout.Stretch;
			this.Controls.Add(this.bodyTableLayoutPanel);
			this.MinimumSize = new Size(0, 20);
			this.Name = "TestRunRow";
			this.Size = new Size(453, 45);
			this.testRunningLayoutPanel.ResumeLayout(false);
			this.testRunningLayoutPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.progressImage)).EndInit();
			this.bodyTableLayoutPanel.ResumeLayout(false);
			this.bodyTableLayoutPanel.PerformLayout();
			this.multiPassLayoutPanel.ResumeLayout(false);
			this.multiPassLayoutPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.summaryInfoImage)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        #endregion
        #endregion

        private meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel testRunningLayoutPanel;
        private meldanix.views.custom.controls.SmartLabel testNameLabel;
        private meldanix.views.custom.controls.SmartLabel progressMessageLabel;
        private meldanix.views.custom.controls.SmartProgressBar progressBar;
        private meldanix.views.custom.controls.SmartLabel percentageLabel;
        private PictureBox progressImage;
        private meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel bodyTableLayoutPanel;
        private meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel multiPassLayoutPanel;
        private meldanix.views.custom.controls.SmartLabel PassesLabel;
        private PictureBox summaryInfoImage;
        private meldanix.views.custom.controls.SmartLinkLabel summaryInfoLink;
    }
}
