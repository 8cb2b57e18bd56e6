using System.Windows.Forms;
using meldanix.helpers.externalinterfaces;
using meldanix.views.layouts;

namespace formsview.views.layouts{
	partial class ClassicLayout{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components=null;
		private meldanix.views.custom.controls.DoubleBufferedSplitContainer horizontalDoubleBufferedSplitContainer;
		private meldanix.views.custom.controls.DoubleBufferedSplitContainer verticalDoubleBufferedSplitContainer;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing){
			if(disposing&&(components!=null)){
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
			this.horizontalDoubleBufferedSplitContainer=new meldanix.views.custom.controls.DoubleBufferedSplitContainer();
			this.verticalDoubleBufferedSplitContainer=new meldanix.views.custom.controls.DoubleBufferedSplitContainer();
			this.horizontalDoubleBufferedSplitContainer.Panel2.SuspendLayout();
			this.horizontalDoubleBufferedSplitContainer.SuspendLayout();
			this.verticalDoubleBufferedSplitContainer.SuspendLayout();
			this.SuspendLayout();
			// 
			// horizontalDoubleBufferedSplitContainer
			// 
			this.horizontalDoubleBufferedSplitContainer.Anchor=((AnchorStyles.Top|AnchorStyles.Bottom)
			                                                    |AnchorStyles.Left)
			                                                   |AnchorStyles.Right;
			this.horizontalDoubleBufferedSplitContainer.BackColor=System.Drawing.Color.Transparent;
			this.horizontalDoubleBufferedSplitContainer.FixedPanel=FixedPanel.Panel1;
			this.horizontalDoubleBufferedSplitContainer.IsSplitterFixed=true;
			this.horizontalDoubleBufferedSplitContainer.Location=new System.Drawing.Point(0, 0);
			this.horizontalDoubleBufferedSplitContainer.Name="horizontalDoubleBufferedSplitContainer";
			this.horizontalDoubleBufferedSplitContainer.Orientation=Orientation.Horizontal;
			// 
			// horizontalDoubleBufferedSplitContainer.Panel1
			// 
			this.horizontalDoubleBufferedSplitContainer.Panel1.BackColor=System.Drawing.Color.Transparent;
			// 
			// horizontalDoubleBufferedSplitContainer.Panel2
			// 
			this.horizontalDoubleBufferedSplitContainer.Panel2.Controls.Add(this.verticalDoubleBufferedSplitContainer);
			this.horizontalDoubleBufferedSplitContainer.Size=new System.Drawing.Size(841, 653);
			this.horizontalDoubleBufferedSplitContainer.SplitterDistance=105;
			this.horizontalDoubleBufferedSplitContainer.TabIndex=0;
			this.horizontalDoubleBufferedSplitContainer.TabStop=false;
			// 
			// verticalDoubleBufferedSplitContainer
			// 
			this.verticalDoubleBufferedSplitContainer.Dock=DockStyle.Fill;
			this.verticalDoubleBufferedSplitContainer.FixedPanel=FixedPanel.Panel1;
			this.verticalDoubleBufferedSplitContainer.IsSplitterFixed=true;
			this.verticalDoubleBufferedSplitContainer.Location=new System.Drawing.Point(0, 0);
			this.verticalDoubleBufferedSplitContainer.Name="verticalDoubleBufferedSplitContainer";
			// 
			// verticalDoubleBufferedSplitContainer.Panel2
			// 
			this.verticalDoubleBufferedSplitContainer.Panel2.BackColor=System.Drawing.Color.Transparent;
			this.verticalDoubleBufferedSplitContainer.Size=new System.Drawing.Size(841, 544);
			this.verticalDoubleBufferedSplitContainer.SplitterDistance=193;
			this.verticalDoubleBufferedSplitContainer.TabIndex=0;
			this.verticalDoubleBufferedSplitContainer.TabStop=false;
			// 
			// ClassicLayout
			// 
			this.AutoScaleMode=AutoScaleMode.None;
			this.BackColor=System.Drawing.Color.Transparent;
			this.Controls.Add(this.horizontalDoubleBufferedSplitContainer);
			this.DoubleBuffered=true;
			this.Name="ClassicLayout";
			this.Size=new System.Drawing.Size(841, 653);
			this.horizontalDoubleBufferedSplitContainer.Panel2.ResumeLayout(false);
			this.horizontalDoubleBufferedSplitContainer.ResumeLayout(false);
			this.verticalDoubleBufferedSplitContainer.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
