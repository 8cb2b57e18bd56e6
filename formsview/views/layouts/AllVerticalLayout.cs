/*
 * Stacks up to four supplied controls in one table: header in row 0, links in row 1, page in row 2
 * and footer in row 3, each inside its own panel. Every setter empties its panel and docks the new
 * control to fill it, so a panel holds at most one hosted control. Visibility lives in the row
 * styles, which the link and footer properties change and the constructor may fix for row 0.
 */
using System.Windows.Forms;
using meldanix.models.properties;
using meldanix.views.layouts;

namespace formsview.views.layouts{
	internal partial class AllVerticalLayout:UserControl, ILayout{
		private PanelVisibility _footer;

		/// <summary>
		/// Row 0 starts with a default row style from the designer; when the setting is on, it is
		/// replaced by a fixed height of 120 pixels at netbook resolution or 150 otherwise.
		/// </summary>
		public AllVerticalLayout(){
			InitializeComponent();
			this.BackColor=System.Drawing.Color.Transparent;

			// The background stays transparent unless the main page style is AllRed, which paints
			// it black.
			if(AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>()==PageStyle.AllRed){
				this.BackColor=System.Drawing.Color.Black;
			}

			this.BackgroundImageLayout=ImageLayout.Stretch;

			if(AppSetting.LAYOUT_ADD_FIRST_ROWSTYLE.BoolValue){
				RowStyle rStyle=new RowStyle();
				if(meldanix.controllers.MainController.Instance.CustomizationManager.IsRunningAtNetbookResolution){
					rStyle.Height=120;
				} else{
					rStyle.Height=150;
				}
				rStyle.SizeType=SizeType.Absolute;
				this.doubleBufferedTableLayoutPanel1.RowStyles[0]=rStyle;
			}
		}

		public UserControl HeaderPanelControl{
			get{
				// Returns null for an empty panel; the cast throws if the single child is not a
				// UserControl.
				if(this.headerPanel.Controls.Count==1){
					return (UserControl)this.headerPanel.Controls[0];
				}
				return null;
			}
			set{
				this.headerPanel.SuspendLayout();
				// Clearing first keeps a single child, and null simply empties the header; layout
				// is suspended so the swap lays out once.
				this.headerPanel.Controls.Clear();
				if(value!=null){
					this.headerPanel.Controls.Add(value);
					value.Dock=DockStyle.Fill;
				}
				this.headerPanel.ResumeLayout();
			}
		}

		public UserControl PagePanelControl{
			get{
				if(this.pagePanel.Controls.Count==1){
					return (UserControl)this.pagePanel.Controls[0];
				}
				return null;
			}
			set{
				this.pagePanel.SuspendLayout();
				this.pagePanel.Controls.Clear();
				if(value!=null){
					this.pagePanel.Controls.Add(value);
					value.Dock=DockStyle.Fill;
					value.Margin=new Padding(0, 0, 0, 0);
					// This padding, 5 pixels at each side and 9 at the bottom, goes only with the
					// fixed first row set in the constructor.
					if(AppSetting.LAYOUT_ADD_FIRST_ROWSTYLE.BoolValue){
						value.Padding=new Padding(5, 0, 5, 9);
					}
				}
				this.pagePanel.ResumeLayout();
			}
		}

		public UserControl LinkPanelControl{
			get{
				if(this.linkPanel.Controls.Count==1){
					return (UserControl)this.linkPanel.Controls[0];
				}
				return null;
			}
			set{
				this.linkPanel.SuspendLayout();
				this.linkPanel.Controls.Clear();
				if(value!=null){
					this.linkPanel.Controls.Add(value);
					value.Dock=DockStyle.Fill;
					value.Margin=new Padding(0, 0, 0, 0);
				}
				this.linkPanel.ResumeLayout();
			}
		}

		public UserControl FooterPanelControl{
			get{
				if(this.footerPanel.Controls.Count==1){
					return (UserControl)this.footerPanel.Controls[0];
				}
				return null;
			}
			set{
				this.footerPanel.SuspendLayout();
				this.footerPanel.Controls.Clear();
				if(value!=null){
					this.footerPanel.Controls.Add(value);
					value.Dock=DockStyle.Fill;
				}
				this.footerPanel.ResumeLayout();
			}
		}

		public PanelVisibility FooterVisibility
		{
			get
			{
				return _footer;
			}
			set
			{
				this._footer = value;
				// Any value other than Visible hides the footer panel.
				this.footerPanel.Visible = _footer == PanelVisibility.Visible;

				// AutoSize lets the hidden footer's row take no space; Absolute restores the row's
				// stored 35 pixels, which nothing here changes.
				if (_footer == PanelVisibility.Invisible) {
					this.doubleBufferedTableLayoutPanel1.RowStyles[3].SizeType = SizeType.AutoSize;
				}
				else {
					this.doubleBufferedTableLayoutPanel1.RowStyles[3].SizeType = SizeType.Absolute;
				}
			}
		}

		public PanelVisibility LinkPanelVisibility{
			get{
				// Visibility is read from the row height, so the designer's 50 pixels reports
				// Visible and a zeroed row reports Invisible.
				return this.doubleBufferedTableLayoutPanel1.RowStyles[1].Height>0 ? PanelVisibility.Visible : PanelVisibility.Invisible;
			}
			set{
				if(value==PanelVisibility.Invisible){
					// Zeroing the absolute row collapses it. The panel and its hosted controls are
					// hidden too, so none stays reachable, and showing the panel again maps it
					// anew at its restored height.
					this.doubleBufferedTableLayoutPanel1.RowStyles[1].Height=0;
					this.linkPanel.Visible=false;
					foreach(Control ctrl in this.linkPanel.Controls){
						ctrl.Visible=false;
					}
				} else{
					// 50 matches the designer's height for row 1.
					this.doubleBufferedTableLayoutPanel1.RowStyles[1].Height=50;
					this.linkPanel.Visible=true;
					foreach(Control ctrl in this.linkPanel.Controls){
						ctrl.Visible=true;
					}
				}
			}
		}

		/// <summary>
		/// Forwards to the control's own background image, which the constructor stretches to fill.
		/// </summary>
		System.Drawing.Image ILayout.BackgroundImage{
			get{
				return this.BackgroundImage;
			}
			set{
				this.BackgroundImage=value;
			}
		}

	}
}
