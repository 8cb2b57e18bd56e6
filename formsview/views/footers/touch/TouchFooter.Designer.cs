namespace formsview.views.footers.touch
{
	partial class TouchFooter
	{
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
			this.dynamicPictureBox3 = new meldanix.views.custom.controls.DynamicPictureBox();
			this.dynamicPictureBox2 = new meldanix.views.custom.controls.DynamicPictureBox();
			this.dynamicPictureBox1 = new meldanix.views.custom.controls.DynamicPictureBox();
			this.SuspendLayout();
			// 
			// dynamicPictureBox3
			// 
			this.dynamicPictureBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.dynamicPictureBox3.AnimationInterval = 25;
			this.dynamicPictureBox3.BackColor = System.Drawing.Color.Transparent;
			this.dynamicPictureBox3.Image = null;
			this.dynamicPictureBox3.Location = new System.Drawing.Point(635, 0);
			this.dynamicPictureBox3.Name = "dynamicPictureBox3";
			this.dynamicPictureBox3.PercentageFinal = 100;
			this.dynamicPictureBox3.PercentageInitial = 80;
			this.dynamicPictureBox3.PictureAlignment = meldanix.views.custom.controls.PictureAlignments.Right;
			this.dynamicPictureBox3.Size = new System.Drawing.Size(55, 49);
			this.dynamicPictureBox3.TabIndex = 2;
			this.dynamicPictureBox3.Text = "dynamicPictureBox3";
			this.dynamicPictureBox3.TimeToFinishAnimation = 0.2;
			this.dynamicPictureBox3.ToolTipText = "";
			this.dynamicPictureBox3.Click += new System.EventHandler(this.common_onClick);
			// 
			// dynamicPictureBox2
			// 
			this.dynamicPictureBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.dynamicPictureBox2.AnimationInterval = 25;
			this.dynamicPictureBox2.BackColor = System.Drawing.Color.Transparent;
			this.dynamicPictureBox2.Image = null;
			this.dynamicPictureBox2.Location = new System.Drawing.Point(442, 20);
			this.dynamicPictureBox2.Name = "dynamicPictureBox2";
			this.dynamicPictureBox2.PercentageFinal = 100;
			this.dynamicPictureBox2.PercentageInitial = 80;
			this.dynamicPictureBox2.PictureAlignment = meldanix.views.custom.controls.PictureAlignments.CenterRight;
			this.dynamicPictureBox2.Size = new System.Drawing.Size(187, 38);
			this.dynamicPictureBox2.TabIndex = 1;
			this.dynamicPictureBox2.Text = "dynamicPictureBox2";
			this.dynamicPictureBox2.TimeToFinishAnimation = 0.2;
			this.dynamicPictureBox2.ToolTipText = "";
			this.dynamicPictureBox2.Click += new System.EventHandler(this.common_onClick);
			// 
			// dynamicPictureBox1
			// 
			this.dynamicPictureBox1.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.dynamicPictureBox1.AnimationInterval = 25;
			this.dynamicPictureBox1.BackColor = System.Drawing.Color.Transparent;
			this.dynamicPictureBox1.Image = null;
			this.dynamicPictureBox1.Location = new System.Drawing.Point(293, 64);
			this.dynamicPictureBox1.Name = "dynamicPictureBox1";
			this.dynamicPictureBox1.PercentageFinal = 100;
			this.dynamicPictureBox1.PercentageInitial = 80;
			this.dynamicPictureBox1.PictureAlignment = meldanix.views.custom.controls.PictureAlignments.BottomLeft;
			this.dynamicPictureBox1.Size = new System.Drawing.Size(114, 82);
			this.dynamicPictureBox1.TabIndex = 0;
			this.dynamicPictureBox1.Text = "dynamicPictureBox1";
			this.dynamicPictureBox1.TimeToFinishAnimation = 0.2;
			this.dynamicPictureBox1.ToolTipText = "";
			// 
			// TouchFooter
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.Black;
			this.Controls.Add(this.dynamicPictureBox3);
			this.Controls.Add(this.dynamicPictureBox2);
			this.Controls.Add(this.dynamicPictureBox1);
			this.DoubleBuffered = true;
			this.Name = "TouchFooter";
			this.Size = new System.Drawing.Size(701, 172);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.TouchFooter_Paint);
			this.ResumeLayout(false);

		}

		#endregion

		private meldanix.views.custom.controls.DynamicPictureBox dynamicPictureBox1;
		private meldanix.views.custom.controls.DynamicPictureBox dynamicPictureBox2;
		private meldanix.views.custom.controls.DynamicPictureBox dynamicPictureBox3;
	}
}
