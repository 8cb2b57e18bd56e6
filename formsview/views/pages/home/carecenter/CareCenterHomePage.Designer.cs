namespace formsview.views.pages.home.carecenter
{
    partial class CareCenterHomePage
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

		private meldanix.views.pages.home.carecenter.HomeImageButton systemHealthButton;
        private meldanix.views.pages.home.carecenter.HomeImageButton systemSecurityButton;
        
		private meldanix.views.pages.home.carecenter.HomeImageButton diagAndToolsButton;

		private meldanix.models.scriptlet.views.ScriptletContainer newsContainer;
        private meldanix.views.custom.controls.CurvedContainer systemSummaryBox;
		
		private formsview.views.custom.controls.carecenter.AlertsBanner alertsBanner1;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
			this.systemHealthButton = new meldanix.views.pages.home.carecenter.HomeImageButton();
			this.systemSecurityButton = new meldanix.views.pages.home.carecenter.HomeImageButton();
			this.diagAndToolsButton = new meldanix.views.pages.home.carecenter.HomeImageButton();
			this.newsContainer = new meldanix.models.scriptlet.views.ScriptletContainer("NewsAndInformation", "NewsAndInformation", new System.Nullable<meldanix.models.scriptlet.DisplayStyle>(meldanix.models.scriptlet.DisplayStyle.Solution), false);
			this.systemSummaryBox = new meldanix.views.custom.controls.CurvedContainer();
			this.alertsBanner1 = new formsview.views.custom.controls.carecenter.AlertsBanner();
			this.SuspendLayout();
			// 
			// systemHealthButton
			// 
			this.systemHealthButton.Action = null;
			this.systemHealthButton.ButtonImage = null;
			this.systemHealthButton.ButtonLabel = "";
			this.systemHealthButton.ButtonMessage = "";
			this.systemHealthButton.LinkLabel = "linkLabel";
			this.systemHealthButton.Location = new System.Drawing.Point(8, 100);
			this.systemHealthButton.Name = "systemHealthButton";
			this.systemHealthButton.ShowFixLink = false;
			this.systemHealthButton.Size = new System.Drawing.Size(282, 227);
			this.systemHealthButton.TabIndex = 3;
			// 
			// systemSecurityButton
			// 
			this.systemSecurityButton.Action = null;
			this.systemSecurityButton.ButtonImage = null;
			this.systemSecurityButton.ButtonLabel = "";
			this.systemSecurityButton.ButtonMessage = "";
			this.systemSecurityButton.LinkLabel = "linkLabel";
			this.systemSecurityButton.Location = new System.Drawing.Point(330, 100);
			this.systemSecurityButton.Name = "systemSecurityButton";
			this.systemSecurityButton.ShowFixLink = false;
			this.systemSecurityButton.Size = new System.Drawing.Size(282, 227);
			this.systemSecurityButton.TabIndex = 4;
			// 
			// diagAndToolsButton
			// 
			this.diagAndToolsButton.Action = null;
			this.diagAndToolsButton.ButtonImage = null;
			this.diagAndToolsButton.ButtonLabel = "";
			this.diagAndToolsButton.ButtonMessage = "";
			this.diagAndToolsButton.LinkLabel = "linkLabel";
			this.diagAndToolsButton.Location = new System.Drawing.Point(618, 100);
			this.diagAndToolsButton.Name = "diagAndToolsButton";
			this.diagAndToolsButton.ShowFixLink = false;
			this.diagAndToolsButton.Size = new System.Drawing.Size(229, 227);
			this.diagAndToolsButton.TabIndex = 5;
			// 
			// newsContainer
			// 
			this.newsContainer.WebBrowser.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.newsContainer.WebBrowser.AutoSize = true;
			this.newsContainer.WebBrowser.Location = new System.Drawing.Point(8, 336);
			this.newsContainer.WebBrowser.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.newsContainer.WebBrowser.Name = "newsContainer";
			this.newsContainer.WebBrowser.Size = new System.Drawing.Size(853, 229);
			this.newsContainer.WebBrowser.TabIndex = 6;
			// 
			// systemSummaryBox
			// 
			this.systemSummaryBox.AddColorGradient = false;
			this.systemSummaryBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.systemSummaryBox.AutoSize = true;
			this.systemSummaryBox.BackColor = System.Drawing.Color.Transparent;
			this.systemSummaryBox.ContainerType = meldanix.views.custom.controls.CurvedContainer.CurvedContainerType.All;
			this.systemSummaryBox.Location = new System.Drawing.Point(7, 10);
			this.systemSummaryBox.Margin = new System.Windows.Forms.Padding(0);
			this.systemSummaryBox.Name = "systemSummaryBox";
			this.systemSummaryBox.NonGradientColor = System.Drawing.Color.Transparent;
			this.systemSummaryBox.Size = new System.Drawing.Size(861, 30);
			this.systemSummaryBox.TabIndex = 0;
			this.systemSummaryBox.TabStop = false;
            // 
            // alertsBanner1
            // 
            this.alertsBanner1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.alertsBanner1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.alertsBanner1.Location = new System.Drawing.Point(0, 48);
            this.alertsBanner1.Name = "alertsBanner1";
            this.alertsBanner1.Size = new System.Drawing.Size(883, 46);
            this.alertsBanner1.TabIndex = 2;
			// 
			// CareCenterHomePage
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.systemHealthButton);
			this.Controls.Add(this.systemSecurityButton);
			this.Controls.Add(this.diagAndToolsButton);
			this.Controls.Add(this.newsContainer.WebBrowser.GetControl());
			this.Controls.Add(this.systemSummaryBox);
			this.Controls.Add(this.alertsBanner1);
			this.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
			this.Name = "CareCenterHomePage";
			this.Size = new System.Drawing.Size(880, 565);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.CareCenterHomePage_Paint);
			this.ResumeLayout(false);
			this.PerformLayout();

        }
        

        #endregion
	}
}
