namespace formsview.views.layouts{
	partial class AllVerticalLayout{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel doubleBufferedTableLayoutPanel1;
		private meldanix.views.custom.controls.DoubleBufferedPanel headerPanel;
		private meldanix.views.custom.controls.DoubleBufferedPanel linkPanel;
		private meldanix.views.custom.controls.DoubleBufferedPanel pagePanel;
		private meldanix.views.custom.controls.DoubleBufferedPanel footerPanel;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing){
			if(disposing && (components != null)){
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent(){
			this.components = new System.ComponentModel.Container();
			this.doubleBufferedTableLayoutPanel1 = new meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel(this.components);
			this.headerPanel = new meldanix.views.custom.controls.DoubleBufferedPanel(this.components);
			this.linkPanel = new meldanix.views.custom.controls.DoubleBufferedPanel(this.components);
			this.pagePanel = new meldanix.views.custom.controls.DoubleBufferedPanel(this.components);
			this.footerPanel = new meldanix.views.custom.controls.DoubleBufferedPanel(this.components);
			this.doubleBufferedTableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// doubleBufferedTableLayoutPanel1
			// 
			this.doubleBufferedTableLayoutPanel1.ColumnCount = 1;
			this.doubleBufferedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.doubleBufferedTableLayoutPanel1.Controls.Add(this.headerPanel, 0, 0);
			this.doubleBufferedTableLayoutPanel1.Controls.Add(this.linkPanel, 0, 1);
			this.doubleBufferedTableLayoutPanel1.Controls.Add(this.pagePanel, 0, 2);
			this.doubleBufferedTableLayoutPanel1.Controls.Add(this.footerPanel, 0, 3);
			this.doubleBufferedTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.doubleBufferedTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.doubleBufferedTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
			this.doubleBufferedTableLayoutPanel1.Name = "doubleBufferedTableLayoutPanel1";
			this.doubleBufferedTableLayoutPanel1.RowCount = 4;
			this.doubleBufferedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.doubleBufferedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
			this.doubleBufferedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.doubleBufferedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
			this.doubleBufferedTableLayoutPanel1.Size = new System.Drawing.Size(683, 600);
			this.doubleBufferedTableLayoutPanel1.TabIndex = 1;
			// 
			// headerPanel
			// 
			this.headerPanel.AutoSize = true;
			this.headerPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.headerPanel.Location = new System.Drawing.Point(0, 0);
			this.headerPanel.Margin = new System.Windows.Forms.Padding(0);
			this.headerPanel.Name = "headerPanel";
			this.headerPanel.Size = new System.Drawing.Size(683, 1);
			this.headerPanel.TabIndex = 0;
			this.headerPanel.ThisThumbScroll = true;
			// 
			// linkPanel
			// 
			this.linkPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.linkPanel.Location = new System.Drawing.Point(0, 0);
			this.linkPanel.Margin = new System.Windows.Forms.Padding(0);
			this.linkPanel.Name = "linkPanel";
			this.linkPanel.Size = new System.Drawing.Size(683, 50);
			this.linkPanel.TabIndex = 1;
			this.linkPanel.ThisThumbScroll = true;
			// 
			// pagePanel
			// 
			this.pagePanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pagePanel.Location = new System.Drawing.Point(0, 50);
			this.pagePanel.Margin = new System.Windows.Forms.Padding(0);
			this.pagePanel.Name = "pagePanel";
			this.pagePanel.Size = new System.Drawing.Size(683, 515);
			this.pagePanel.TabIndex = 2;
			this.pagePanel.ThisThumbScroll = true;
			// 
			// footerPanel
			// 
			this.footerPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.footerPanel.Location = new System.Drawing.Point(0, 565);
			this.footerPanel.Margin = new System.Windows.Forms.Padding(0);
			this.footerPanel.Name = "footerPanel";
			this.footerPanel.Size = new System.Drawing.Size(683, 35);
			this.footerPanel.TabIndex = 3;
			this.footerPanel.ThisThumbScroll = true;
			// 
			// AllVerticalLayout
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.doubleBufferedTableLayoutPanel1);
			this.Name = "AllVerticalLayout";
			this.Size = new System.Drawing.Size(683, 600);
			this.doubleBufferedTableLayoutPanel1.ResumeLayout(false);
			this.doubleBufferedTableLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
