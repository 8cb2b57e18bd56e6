namespace formsview.views.headers.carecenter
{
    partial class CareCenterHeader
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.doubleBufferedTableLayoutPanel1 = new meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel(this.components);
            this.titleLabel = new meldanix.views.custom.controls.SmartLabel();
            this.homePictureBox = new meldanix.views.custom.controls.DynamicPictureBox();
            this.returnToWelcomeLink = new meldanix.views.custom.controls.SmartLinkLabel();
            this.refreshPictureBox = new meldanix.views.custom.controls.DynamicPictureBox();
            this.helpPictureBox = new meldanix.views.custom.controls.DynamicPictureBox();
            this.doubleBufferedTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // doubleBufferedTableLayoutPanel1
            // 
            this.doubleBufferedTableLayoutPanel1.ColumnCount = 5;
            this.doubleBufferedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.doubleBufferedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.doubleBufferedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.doubleBufferedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.doubleBufferedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.titleLabel, 0, 0);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.homePictureBox, 1, 0);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.returnToWelcomeLink, 2, 0);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.refreshPictureBox, 3, 0);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.helpPictureBox, 4, 0);
            this.doubleBufferedTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.doubleBufferedTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.doubleBufferedTableLayoutPanel1.Name = "doubleBufferedTableLayoutPanel1";
            this.doubleBufferedTableLayoutPanel1.RowCount = 1;
            this.doubleBufferedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.doubleBufferedTableLayoutPanel1.Size = new System.Drawing.Size(726, 50);
            this.doubleBufferedTableLayoutPanel1.TabIndex = 0;
            this.doubleBufferedTableLayoutPanel1.TabStop = true;
            // 
            // titleLabel
            // 
            this.titleLabel.Antialiased = true;
            this.titleLabel.ApplyDialogStyle = true;
            this.titleLabel.AutoSize = true;
            this.titleLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.titleLabel.Location = new System.Drawing.Point(30, 0);
            this.titleLabel.Margin = new System.Windows.Forms.Padding(30, 0, 3, 0);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new System.Drawing.Size(391, 50);
            this.titleLabel.TabIndex = 1;
            this.titleLabel.Text = "Welcome to System Toolbox";
            this.titleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // homePictureBox
            // 
            this.homePictureBox.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.homePictureBox.AnimationInterval = 25;
            this.homePictureBox.BackColor = System.Drawing.Color.Transparent;
            this.homePictureBox.CurrentStep = 0;
            this.homePictureBox.Image = null;
            this.homePictureBox.Location = new System.Drawing.Point(427, 3);
            this.homePictureBox.Name = "homePictureBox";
            this.homePictureBox.Padding = new System.Windows.Forms.Padding(15, 0, 0, 0);
            this.homePictureBox.PercentageFinal = 100D;
            this.homePictureBox.PercentageInitial = 80D;
            this.homePictureBox.PictureAlignment = meldanix.views.custom.controls.PictureAlignments.Middle;
            this.homePictureBox.Size = new System.Drawing.Size(44, 44);
            this.homePictureBox.TabIndex = 2;
            this.homePictureBox.TabStop = false;
            this.homePictureBox.Text = "dynamicPictureBox1";
            this.homePictureBox.TimeToFinishAnimation = 0.2D;
            this.homePictureBox.ToolTipText = "";
            this.homePictureBox.Click += new System.EventHandler(this.homePictureBox_Click);
            this.homePictureBox.MouseEnter += new System.EventHandler(this.homePictureBox_MouseEnter);
            this.homePictureBox.MouseLeave += new System.EventHandler(this.homePictureBox_MouseLeave);
            // 
            // returnToWelcomeLink
            // 
            this.returnToWelcomeLink.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.returnToWelcomeLink.ApplyDialogStyle = true;
            this.returnToWelcomeLink.AutoSize = true;
            this.returnToWelcomeLink.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.returnToWelcomeLink.SmartColor = System.Drawing.Color.White;
            this.returnToWelcomeLink.Location = new System.Drawing.Point(477, 18);
            this.returnToWelcomeLink.Margin = new System.Windows.Forms.Padding(3, 0, 100, 0);
            this.returnToWelcomeLink.Name = "returnToWelcomeLink";
            this.returnToWelcomeLink.Size = new System.Drawing.Size(99, 13);
            this.returnToWelcomeLink.TabIndex = 1;
            this.returnToWelcomeLink.TabStop = true;
            this.returnToWelcomeLink.Text = "Return to Welcome";
            this.returnToWelcomeLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.returnToWelcomeLink_LinkClicked);
            // 
            // refreshPictureBox
            // 
            this.refreshPictureBox.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.refreshPictureBox.AnimationInterval = 25;
            this.refreshPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.refreshPictureBox.CurrentStep = 0;
            this.refreshPictureBox.Image = null;
            this.refreshPictureBox.Location = new System.Drawing.Point(629, 21);
            this.refreshPictureBox.Name = "refreshPictureBox";
            this.refreshPictureBox.PercentageFinal = 100D;
            this.refreshPictureBox.PercentageInitial = 100D;
            this.refreshPictureBox.PictureAlignment = meldanix.views.custom.controls.PictureAlignments.Bottom;
            this.refreshPictureBox.Size = new System.Drawing.Size(24, 24);
            this.refreshPictureBox.TabIndex = 3;
            this.refreshPictureBox.Text = "refreshPictureBox";
            this.refreshPictureBox.TimeToFinishAnimation = 0.2D;
            this.refreshPictureBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.refreshPictureBox_MouseClick);
            this.refreshPictureBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.refreshPictureBox_KeyDown);
            // 
            // helpPictureBox
            // 
            this.helpPictureBox.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.helpPictureBox.AnimationInterval = 25;
            this.helpPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.helpPictureBox.CurrentStep = 0;
            this.helpPictureBox.Image = null;
            this.helpPictureBox.Location = new System.Drawing.Point(679, 21);
            this.helpPictureBox.Name = "helpPictureBox";
            this.helpPictureBox.PercentageFinal = 100D;
            this.helpPictureBox.PercentageInitial = 100D;
            this.helpPictureBox.PictureAlignment = meldanix.views.custom.controls.PictureAlignments.Bottom;
            this.helpPictureBox.Size = new System.Drawing.Size(26, 26);
            this.helpPictureBox.TabIndex = 3;
            this.helpPictureBox.Text = "helpPictureBox";
            this.helpPictureBox.TimeToFinishAnimation = 0.2D;
            this.helpPictureBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.helpPictureBox_KeyDown);
            this.helpPictureBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.helpPictureBox_MouseClick);
            this.helpPictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.helpPictureBox_MouseDown);
            this.helpPictureBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.helpPictureBox_MouseUp);
            this.helpPictureBox.MouseEnter += new System.EventHandler(this.helpPictureBox_MouseEnter);
            this.helpPictureBox.MouseLeave += new System.EventHandler(this.helpPictureBox_MouseLeave);
            this.helpPictureBox.Enter += new System.EventHandler(this.helpPictureBox_FocusEnter);
            this.helpPictureBox.Leave += new System.EventHandler(this.helpPictureBox_FocusLeave);
            // 
            // CareCenterHeader
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.doubleBufferedTableLayoutPanel1);
            this.Name = "CareCenterHeader";
            this.Size = new System.Drawing.Size(726, 50);
            this.doubleBufferedTableLayoutPanel1.ResumeLayout(false);
            this.doubleBufferedTableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private meldanix.views.custom.controls.SmartLabel titleLabel;
        private meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel doubleBufferedTableLayoutPanel1;
        private meldanix.views.custom.controls.DynamicPictureBox homePictureBox;
        private meldanix.views.custom.controls.SmartLinkLabel returnToWelcomeLink;
        private meldanix.views.custom.controls.DynamicPictureBox helpPictureBox;
        private meldanix.views.custom.controls.DynamicPictureBox refreshPictureBox;
    }
}
