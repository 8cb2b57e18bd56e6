using meldanix.views.custom.controls;
using System.Windows.Forms;

namespace formsview.views.pages.testing.scriptconfirmation {
	partial class TestConfirmationRow {
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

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

		private DoubleBufferedTableLayoutPanel tableLayoutPanel1;
		private SmartLabel testName;
		private SmartLabel testDescription;
		private DynamicPictureBox helpPictureBox;

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.tableLayoutPanel1 = new meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel(this.components);
			this.testName = new meldanix.views.custom.controls.SmartLabel();
			this.testDescription = new meldanix.views.custom.controls.SmartLabel();
			this.helpPictureBox = new meldanix.views.custom.controls.DynamicPictureBox();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.AutoSize = true;
			this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel1.ColumnCount = 3;
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 200F));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tableLayoutPanel1.Controls.Add(this.testName, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.testDescription, 2, 0);
			this.tableLayoutPanel1.Controls.Add(this.helpPictureBox, 0, 0);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 1;
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(303, 20);
			this.tableLayoutPanel1.TabIndex = 0;
			// 
			// testName
			// 
			this.testName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.testName.ApplyDialogStyle = true;
			this.testName.AutoSize = true;
			this.testName.Location = new System.Drawing.Point(19, 3);
			this.testName.Margin = new System.Windows.Forms.Padding(3);
			this.testName.Name = "testName";
			this.testName.Size = new System.Drawing.Size(194, 13);
			this.testName.TabIndex = 0;
			this.testName.Text = "Test Name";
			// 
			// testDescription
			// 
			this.testDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.testDescription.ApplyDialogStyle = true;
			this.testDescription.AutoSizeVertical = true;
			this.testDescription.Location = new System.Drawing.Point(219, 3);
			this.testDescription.Margin = new System.Windows.Forms.Padding(3);
			this.testDescription.Name = "testDescription";
			this.testDescription.Size = new System.Drawing.Size(81, 13);
			this.testDescription.TabIndex = 1;
			this.testDescription.Text = "TestDescription";
			// 
			// helpPictureBox
			// 
			this.helpPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
			this.helpPictureBox.AnimationInterval = 25;
			this.helpPictureBox.BackColor = System.Drawing.Color.Transparent;
			this.helpPictureBox.CurrentStep = 0;
			this.helpPictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
			this.helpPictureBox.Image = null;
			this.helpPictureBox.Location = new System.Drawing.Point(0, 2);
			this.helpPictureBox.Margin = new System.Windows.Forms.Padding(0);
			this.helpPictureBox.Name = "helpPictureBox";
			this.helpPictureBox.PercentageFinal = 100D;
			this.helpPictureBox.PercentageInitial = 80D;
			this.helpPictureBox.PictureAlignment = meldanix.views.custom.controls.PictureAlignments.RightUp;
			this.helpPictureBox.Size = new System.Drawing.Size(16, 16);
			this.helpPictureBox.TabIndex = 0;
			this.helpPictureBox.TimeToFinishAnimation = 0D;
			this.helpPictureBox.ToolTipText = "";
			this.helpPictureBox.Click += new System.EventHandler(this.helpPictureBox_Click);
			this.helpPictureBox.Leave += new System.EventHandler(this.helpPictureBox_Leave);
			this.helpPictureBox.Enter += new System.EventHandler(this.helpPictureBox_Enter);
			this.helpPictureBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.helpPictureBox_KeyDown);
			// 
			// TestConfirmationRow
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.tableLayoutPanel1);
			this.MinimumSize = new System.Drawing.Size(0, 20);
			this.Name = "TestConfirmationRow";
			this.Size = new System.Drawing.Size(303, 20);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
