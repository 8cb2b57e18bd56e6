/*
 * Places the header above, and the links left of, the page by nesting two split containers: the
 * outer top panel holds the header, and the outer bottom panel holds the inner container with
 * links on the left and the page on the right. Both splitters are fixed, so only a header resize
 * moves the outer one. Footer and visibility members do nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using meldanix.helpers.externalinterfaces;
using meldanix.views.layouts;

namespace formsview.views.layouts{
	internal partial class ClassicLayout:UserControl, ILayout{
		private static MeldanixLog LOG=MeldanixLog.GetLogger(typeof(ClassicLayout));
		public ClassicLayout(){
			InitializeComponent();
			// Painting only in WM_PAINT skips the separate background erase, which with double
			// buffering reduces flicker.
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.BackgroundImageLayout=ImageLayout.Stretch;
		}

		public UserControl HeaderPanelControl{
			get{
				if(this.horizontalDoubleBufferedSplitContainer.Panel1.Controls.Count==1){
					return (UserControl)this.horizontalDoubleBufferedSplitContainer.Panel1.Controls[0];
				}
				return null;
			}
			set{
				this.horizontalDoubleBufferedSplitContainer.Panel1.SuspendLayout();
				this.horizontalDoubleBufferedSplitContainer.Panel1.Controls.Clear();
				if(value!=null){
					this.horizontalDoubleBufferedSplitContainer.Panel1.Controls.Add(value);
					value.Dock=DockStyle.Fill;
					// The handler is added on each assignment so the outer splitter follows every
					// new header's size.
					value.SizeChanged+=new EventHandler(HeaderSizeChanged);
				}
				this.horizontalDoubleBufferedSplitContainer.Panel1.ResumeLayout();
			}
		}

		private void HeaderSizeChanged(object sender, EventArgs e){
			UserControl control=(UserControl)sender;
			// Example: a header preferring 105 pixels keeps the designer split of 105; one
			// preferring 140 pushes the links and page down by 35.
			this.horizontalDoubleBufferedSplitContainer.SplitterDistance=control.PreferredSize.Height;
		}

		public UserControl PagePanelControl{
			get{
				// Returns null unless the page panel holds exactly one child.
				if(this.verticalDoubleBufferedSplitContainer.Panel2.Controls.Count==1){
					return (UserControl)this.verticalDoubleBufferedSplitContainer.Panel2.Controls[0];
				}
				return null;
			}
			set{
				this.verticalDoubleBufferedSplitContainer.Panel2.SuspendLayout();
				this.verticalDoubleBufferedSplitContainer.Panel2.Controls.Clear();
				if(value!=null){
					this.verticalDoubleBufferedSplitContainer.Panel2.Controls.Add(value);
					value.Dock=DockStyle.Fill;
				}
				this.verticalDoubleBufferedSplitContainer.Panel2.ResumeLayout();
			}
		}

		public UserControl LinkPanelControl{
			get{
				if(this.verticalDoubleBufferedSplitContainer.Panel1.Controls.Count==1){
					return (UserControl)this.verticalDoubleBufferedSplitContainer.Panel1.Controls[0];
				}
				return null;
			}
			set{
				this.verticalDoubleBufferedSplitContainer.Panel1.SuspendLayout();
				this.verticalDoubleBufferedSplitContainer.Panel1.Controls.Clear();
				if(value!=null){
					this.verticalDoubleBufferedSplitContainer.Panel1.Controls.Add(value);
					value.Dock=DockStyle.Fill;
				}
				this.verticalDoubleBufferedSplitContainer.Panel1.ResumeLayout();
			}
		}

		public UserControl FooterPanelControl{
			get{
				// This layout has no footer area, so the getter returns null and the setter
				// ignores its value.
				return null;
			}
			set{
				/*
				 * not needed
				 */
			}
		}

		public PanelVisibility FooterVisibility{
			get{
				return PanelVisibility.Invisible;
			}
			set{
				/*
				 * not needed
				 */
			}
		}

		public PanelVisibility LinkPanelVisibility{
			get{
				// Reports Invisible although the link panel is shown; the setter has no effect
				// here.
				return PanelVisibility.Invisible;
			}
			set{
				/*
				 * not needed
				 */
			}
		}

		/// <summary>
		/// Forwards to the control's own background image, stretched as set in the constructor.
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
