namespace formsview.views.footers.carecenter
{
    partial class CareCenterFooterHDD
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.bodyPanel = new meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel( this.components );
            this.supportImage = new meldanix.views.custom.controls.DynamicPictureBox();
            this.supportLink = new meldanix.views.custom.controls.SmartLinkLabel();
            this.feedbackImage = new meldanix.views.custom.controls.DynamicPictureBox();
            this.feedbackLink = new meldanix.views.custom.controls.SmartLinkLabel();
            this.logoImage = new meldanix.views.custom.controls.DynamicPictureBox();
            this.logoLabel = new meldanix.views.custom.controls.SmartLabel();
            this.bodyPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // bodyPanel
            // 
            this.bodyPanel.ColumnCount = 8;
            this.bodyPanel.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle() );
            this.bodyPanel.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( 
                System.Windows.Forms.SizeType.Percent, 33.33333F ) );
            this.bodyPanel.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle() );
            this.bodyPanel.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( 
                System.Windows.Forms.SizeType.Percent, 33.33333F ) );
            this.bodyPanel.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle() );
            this.bodyPanel.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( 
                System.Windows.Forms.SizeType.Percent, 33.33333F ) );
            this.bodyPanel.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle() );
            this.bodyPanel.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle() );
            this.bodyPanel.Controls.Add( this.supportImage, 0, 0 );
            this.bodyPanel.Controls.Add( this.supportLink, 1, 0 );
            this.bodyPanel.Controls.Add( this.feedbackImage, 2, 0 );
            this.bodyPanel.Controls.Add( this.feedbackLink, 3, 0 );
            this.bodyPanel.Controls.Add( this.logoImage, 6, 0 );
            this.bodyPanel.Controls.Add( this.logoLabel, 7, 0 );
            this.bodyPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bodyPanel.Location = new System.Drawing.Point( 0, 0 );
            this.bodyPanel.Name = "bodyPanel";
            this.bodyPanel.RowCount = 1;
            this.bodyPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( 
                System.Windows.Forms.SizeType.Percent, 100F ) );
            this.bodyPanel.Size = new System.Drawing.Size( 699, 32 );
            this.bodyPanel.TabIndex = 5;
            // 
            // supportImage
            // 
            this.supportImage.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.supportImage.AnimationInterval = 25;
            this.supportImage.BackColor = System.Drawing.Color.Transparent;
            this.supportImage.CurrentStep = 0;
            this.supportImage.Image = null;
            this.supportImage.Location = new System.Drawing.Point( 3, 8 );
            this.supportImage.Name = "supportImage";
            this.supportImage.PercentageFinal = 100D;
            this.supportImage.PercentageInitial = 80D;
            this.supportImage.PictureAlignment = meldanix.views.custom.controls.PictureAlignments.Left;
            this.supportImage.Size = new System.Drawing.Size( 16, 16 );
            this.supportImage.TabIndex = 5;
            this.supportImage.TabStop = false;
            this.supportImage.Text = "dynamicPictureBox1";
            this.supportImage.TimeToFinishAnimation = 0.2D;
            this.supportImage.ToolTipText = "";
            // 
            // supportLink
            // 
            this.supportLink.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.supportLink.ApplyDialogStyle = true;
            this.supportLink.AutoSize = true;
            this.supportLink.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.supportLink.Location = new System.Drawing.Point( 25, 9 );
            this.supportLink.Name = "supportLink";
            this.supportLink.Size = new System.Drawing.Size( 62, 13 );
            this.supportLink.TabIndex = 0;
            this.supportLink.TabStop = true;
            this.supportLink.Text = "supportLink";
            this.supportLink.TitleStyle = true;
            this.supportLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler( this.supportLink_LinkClicked );
            // 
            // feedbackImage
            // 
            this.feedbackImage.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.feedbackImage.AnimationInterval = 25;
            this.feedbackImage.BackColor = System.Drawing.Color.Transparent;
            this.feedbackImage.CurrentStep = 0;
            this.feedbackImage.Image = null;
            this.feedbackImage.Location = new System.Drawing.Point( 216, 8 );
            this.feedbackImage.Name = "feedbackImage";
            this.feedbackImage.PercentageFinal = 100D;
            this.feedbackImage.PercentageInitial = 80D;
            this.feedbackImage.PictureAlignment = meldanix.views.custom.controls.PictureAlignments.Right;
            this.feedbackImage.Size = new System.Drawing.Size( 16, 16 );
            this.feedbackImage.TabIndex = 0;
            this.feedbackImage.TabStop = false;
            this.feedbackImage.Text = "dynamicPictureBox1";
            this.feedbackImage.TimeToFinishAnimation = 0.2D;
            this.feedbackImage.ToolTipText = "";
            // 
            // feedbackLink
            // 
            this.feedbackLink.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.feedbackLink.ApplyDialogStyle = true;
            this.feedbackLink.AutoSize = true;
            this.feedbackLink.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.feedbackLink.Location = new System.Drawing.Point( 238, 9 );
            this.feedbackLink.Name = "feedbackLink";
            this.feedbackLink.Size = new System.Drawing.Size( 72, 13 );
            this.feedbackLink.TabIndex = 1;
            this.feedbackLink.TabStop = true;
            this.feedbackLink.Text = "feedbackLink";
            // 
            // logoImage
            // 
            this.logoImage.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.logoImage.AnimationInterval = 25;
            this.logoImage.BackColor = System.Drawing.Color.Transparent;
            this.logoImage.CurrentStep = 0;
            this.logoImage.Image = null;
            this.logoImage.Location = new System.Drawing.Point( 620, 8 );
            this.logoImage.Name = "logoImage";
            this.logoImage.PercentageFinal = 100D;
            this.logoImage.PercentageInitial = 80D;
            this.logoImage.PictureAlignment = meldanix.views.custom.controls.PictureAlignments.Right;
            this.logoImage.Size = new System.Drawing.Size( 16, 16 );
            this.logoImage.TabIndex = 0;
            this.logoImage.TabStop = false;
            this.logoImage.Text = "dynamicPictureBox1";
            this.logoImage.TimeToFinishAnimation = 0.2D;
            this.logoImage.ToolTipText = "";
            // 
            // logoLabel
            // 
            this.logoLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.logoLabel.ApplyDialogStyle = true;
            this.logoLabel.AutoSize = true;
            this.logoLabel.Location = new System.Drawing.Point( 642, 9 );
            this.logoLabel.Name = "logoLabel";
            this.logoLabel.Size = new System.Drawing.Size( 53, 13 );
            this.logoLabel.TabIndex = 0;
            this.logoLabel.Text = "logoLabel";
            // 
            // CareCenterFooterHDD
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add( this.bodyPanel );
            this.Name = "CareCenterFooterHDD";
            this.Size = new System.Drawing.Size( 699, 32 );
            this.bodyPanel.ResumeLayout( false );
            this.bodyPanel.PerformLayout();
            this.ResumeLayout( false );

        }

        #endregion
        private meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel bodyPanel;
        private meldanix.views.custom.controls.DynamicPictureBox supportImage;
        private meldanix.views.custom.controls.SmartLinkLabel supportLink;
        private meldanix.views.custom.controls.DynamicPictureBox feedbackImage;
        private meldanix.views.custom.controls.SmartLinkLabel feedbackLink;
        private meldanix.views.custom.controls.DynamicPictureBox logoImage;
        private meldanix.views.custom.controls.SmartLabel logoLabel;
    }
}
