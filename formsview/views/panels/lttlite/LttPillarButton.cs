/*
 * A clickable picture-box control that renders its whole look into a cached 160x160 bitmap, either
 * as a large image tile with a wrapped label and corner badge, or as a compact gradient rectangle
 * with a smaller label and badge. Setters for text, image, badge, alert status, selection and mode
 * call UpdateImageToDraw to rebuild that bitmap, and GetImageToDraw hands it to the base class.
 * Nothing is rendered while Image is null. Mouse or focus entry calls StartGrow, and leaving calls
 * StartShrink unless the button is selected. A left click selects the button and raises
 * ShrinkAllButMe with this button as the source.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using meldanix.helpers.externalinterfaces;
using meldanix.models.customediting;
using meldanix.models.properties;
using meldanix.views.custom.controls;

namespace formsview.views.panels.lttlite
{
	class LttPillarButton : DynamicPictureBox, PelviMex.GAPI.ISingleActionContainer, PelviMex.GAPI.IElementInfo
	{
        private static MeldanixLog LOG = MeldanixLog.GetLogger(typeof(LttPillarButton));
		private Image image;
		private Image selectedImage;
		private Image smallButtonImage;
		private Image alertImage;
		private Image imageToDraw = null;
		private bool selected = false;
		private string text = "";
		/// <summary>
		/// Badge text is drawn only when it is neither null nor empty.
		/// </summary>
		private string badgeText = null;
		BadgeType currentBadge = BadgeType.None;
		private bool smallButtonMode = false;

		public BadgeType CurrentBadge
		{
			set
			{
				currentBadge = value;
				UpdateImageToDraw();
				Invalidate();
			}
            get
            {
                return currentBadge;
            }
		}

		/// <summary>
		/// The setter rebuilds and invalidates only when the value actually changes.
		/// </summary>
		public bool SmallButtonMode
		{
			set
			{
				if (value != smallButtonMode)
				{
					smallButtonMode = value;
					UpdateImageToDraw();
					Invalidate();
				} 
                else
                {
					smallButtonMode = value;
				}
			}
			get
			{
				return smallButtonMode;
			}
		}

		/// <summary>
		/// Setting this does not repaint; the image appears on the next UpdateImageToDraw in small
		/// mode.
		/// </summary>
		public Image SmallButtonImage {
			set
			{
				smallButtonImage = value;
			}
			get
			{
				return smallButtonImage;
			}
		}
		
		Font labelFont;
		Font badgeFont;
		Font smallLabelFont;
		Font smallBadgeFont;
        public delegate void ShrinkAllButMeDelegate(object source);
		/// <summary>
		/// Shared by all instances and filled by the first constructor. It has no entry for None,
		/// so every lookup is guarded by a CurrentBadge != None check.
		/// </summary>
		private static Dictionary<BadgeType, Image> badgetTypeToImage = null;

        public enum BadgeType
        {
            Gray, 
            Green, 
            Blue, 
            Yellow,
            Red,
            Indeterminate,
            None
        };

		public Image AlertImage
		{
			set
			{
				alertImage = value;
			}
			get
			{
				return alertImage;
			}
		}
		
		/// <summary>
		/// Rebuilds the bitmap but does not Invalidate, so the new text shows on the next repaint.
		/// </summary>
		public string BadgeText
		{
			set
			{
				badgeText = value;
				UpdateImageToDraw();
			}
			get
			{
				return badgeText;
			}
		}


        public LttPillarButton()
        {
        	try 
            {
				if (badgetTypeToImage == null)
				{
					badgetTypeToImage = new Dictionary<BadgeType, Image>();
					badgetTypeToImage[BadgeType.Blue] = ImageManager.GetImage("circle_blue_i");
					badgetTypeToImage[BadgeType.Red] = ImageManager.GetImage("circle_red_x");
					badgetTypeToImage[BadgeType.Yellow] = ImageManager.GetImage("circle_yellow_bang");
					badgetTypeToImage[BadgeType.Green] = ImageManager.GetImage("circle_green_tick");
					badgetTypeToImage[BadgeType.Gray] = ImageManager.GetImage("circle_gray");
					badgetTypeToImage[BadgeType.Indeterminate] = ImageManager.GetImage("circle_gray_wait");
				}

				// Fonts take the control's current font family: 10 and 15 points for the large
				// tile, 7 and 8 for small mode.
				labelFont = new Font(Font.FontFamily.Name, 10, FontStyle.Regular);
				badgeFont = new Font(Font.FontFamily.Name, 15, FontStyle.Bold);
				smallLabelFont = new Font(Font.FontFamily.Name, 7, FontStyle.Regular);
				smallBadgeFont = new Font(Font.FontFamily.Name, 8, FontStyle.Bold);
				Cursor = Cursors.Hand;		
			} 
			catch (Exception error)
			{
				// Any failure is logged and construction continues, and any font not yet created
				// stays null.
				LOG.Info("Swallowed exception: " + error);
			}
        }

        public bool Selected
        {
            get
            {
                return selected;
            }
            set
            {
                bool isChanged = selected != value;
                selected = value;
                // Assigned on every set, even when the value is unchanged: 100 when selected, 90
                // otherwise.
                PercentageFinal = selected?100:90;
                if (isChanged)
                {
                    UpdateImageToDraw();
                    Invalidate();
                }            
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            StartGrow();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            // A selected button stays enlarged when the pointer leaves.
            if(!Selected)
                StartShrink();
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            StartGrow();
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            if(!Selected)
                StartShrink();
        }

        public override string Text
        {
            set
            {
                text = value;
                UpdateImageToDraw();
            }
            get
            {
                return text;
            }
        }

        public override Image Image
        {
            get
            {
                return image;
            }
            // Assigning null keeps the previously rendered bitmap, because no rebuild happens.
            set
            {
                image = value;
                if (image != null)
                {
                    UpdateImageToDraw();
                }
            }
        }

        public Image SelectedImage
        {
            get
            {
                return selectedImage;
            }
            set
            {
                selectedImage = value;
            }
        }
		
		
		protected override void OnClick(EventArgs e)
		{
        	// Right and middle mouse clicks are ignored. A non-mouse EventArgs passes through and
        	// still selects.
        	if (e is MouseEventArgs && (((MouseEventArgs)e).Button!=MouseButtons.Left))
            {
            	return;
            }
			
			base.OnClick(e);
        	Selected = true;
			// Selected rebuilds only on change, so this call also rebuilds when the button was
			// already selected.
			UpdateImageToDraw();
			StartGrow();
			if(ShrinkAllButMe != null)
				ShrinkAllButMe(this);
		}

        public event ShrinkAllButMeDelegate ShrinkAllButMe;
		
		private Color GetCenterColor()
		{
    		// A red alert takes precedence over selection, and a blue alert looks the same as
    		// selection.
    		if (AlertStatus == MessageAlertType.ALERT_RED)
    		{
   				return Color.FromArgb(0xDF, 0x00, 0x00);
    		}
        	if (Selected || AlertStatus == MessageAlertType.ALERT_BLUE)
            {
            	// Basically the color of the 'wooshng' blue pill immediately after a click
           		return Color.FromArgb(0x00, 0x11, 0x5D); 
            } 
            else 
            {
				return Color.Black;
			}
		}

		private Color[] GetSurroundColors()
		{
			// A single surround color is applied around the whole rectangle path.
			Color[] retVal = new Color[1];
    		if (AlertStatus == MessageAlertType.ALERT_RED)
    		{
   				retVal[0] = Color.FromArgb(0x38, 0x00, 0x00);
    		}
            else
			{
				retVal[0] = Color.FromArgb(70, 70, 70);
			}
			return retVal;
		}

        private void DrawSmallButton(Graphics g)
        {
        	// Small mode turns animation off, and the large-tile path in UpdateImageToDraw turns
        	// it back on.
        	AnimationDisabled = true;
			int xBlue = 140;
			int yBlue = 40;
			int wBlue = 160;
			int hBlue = 160;
			GraphicsPath grPath = new GraphicsPath();
			// A 140x40 rectangle at ((160-140)/2, (160-40)/2) = (10, 60), centered in the 160x160
			// bitmap.
			grPath.AddRectangle(new Rectangle((wBlue-xBlue)/2, (hBlue-yBlue)/2, xBlue, yBlue));
			PathGradientBrush pgb = new PathGradientBrush(grPath);
			pgb.CenterColor = GetCenterColor();
			pgb.SurroundColors = GetSurroundColors();
			g.FillRectangle(pgb,(wBlue-xBlue)/2, (hBlue-yBlue)/2, xBlue, yBlue);
			if (smallButtonImage!=null)
				g.DrawImage(smallButtonImage, (wBlue-xBlue)/2+7,(hBlue-yBlue)/2+8, smallButtonImage.Width, smallButtonImage.Height);
			Pen gray = new Pen(Color.FromArgb(200,200,200));
			g.DrawRectangle(gray, (wBlue-xBlue)/2, (hBlue-yBlue)/2, xBlue, yBlue);

    			
			// The first pass only counts wrapped lines so the second pass can center them
			// vertically.
			string label = text;
			int start = 0;
			int end = label.Length-start;
			int lines = 0;
			SizeF size;
			while(start<end) 
            {
				size = g.MeasureString(label.Substring(start, end-start), smallLabelFont);
				// While a segment is wider than 100 px, end steps back one character, then back to
				// just after the previous space. For example, "Patient Summary" splits into
				// "Patient " and "Summary". With no space, it stops at start+1, so each line holds
				// at least one character and the loop always advances.
				while(size.Width > 100) 
                {
					end--;
					while(end>start+1 && label[end-1]!=' ')
						end--;
					size = g.MeasureString(label.Substring(start, end-start), smallLabelFont);
				}
				++lines;
				start = end;
				end = label.Length;
			}

			label = text;
			start = 0;
			end = label.Length-start;			
			// Lines are 13 px apart, so two lines start at (160-26)/2 = 67.
			int yLabel = (hBlue-13*lines)/2;
			while(start<end) {
				size = g.MeasureString(label.Substring(start, end-start), smallLabelFont);
				while(size.Width > 100) {
					end--;
					while(end>start+1 && label[end-1]!=' ')
						end--;
					size = g.MeasureString(label.Substring(start, end-start), smallLabelFont);
				}
				g.DrawString(label.Substring(start, end-start), smallLabelFont, 
                             Brushes.White, (Width-size.Width)/2+15, yLabel);
				yLabel += 13;
				start = end;
				end = label.Length;
			}


			if (CurrentBadge != BadgeType.None)
			{				
				// The badge is scaled to 20x20 at x=140, y=60-10=50, overlapping the rectangle's
				// top-right corner.
				g.DrawImage(badgetTypeToImage[CurrentBadge], 140, (hBlue-yBlue)/2-10, 20, 20);
				if (badgeText != null && badgeText != string.Empty )
				{
					SizeF size1 = g.MeasureString(badgeText, smallBadgeFont);
					// Badge text is centered horizontally within the 20 px badge.
					g.DrawString(badgeText, smallBadgeFont, Brushes.White, 140+(20-size1.Width)/2, 
                                    (hBlue-yBlue)/2-7);
				}
			}
        }
        private void UpdateImageToDraw()
        {
            if(image!=null) 
            {
				// A fresh bitmap is created on every rebuild and replaces imageToDraw once drawing
				// finishes.
				Bitmap bitmap = new Bitmap(160,160);
				Graphics g = Graphics.FromImage(bitmap);
				if (smallButtonMode == true)
				{
					DrawSmallButton(g);
					imageToDraw = bitmap;
                    return;
				}
				Image imageToDrawNow;
					
        		// The alert image is used only when one has been assigned. Otherwise the selected
        		// or normal image is used.
        		if (AlertStatus == MessageAlertType.ALERT_RED && alertImage != null)
        		{
        			imageToDrawNow = alertImage;
        		} 
                else 
                {
					imageToDrawNow = (selected || AlertStatus == MessageAlertType.ALERT_BLUE)? selectedImage : image;
				}
				AnimationDisabled = false;

    			// The image is inset 7 px and drawn at 145x145 inside the 160x160 bitmap.
    			g.DrawImage(imageToDrawNow, 7, 7, 145, 145);				

				if (CurrentBadge != BadgeType.None)
				{				
					// On the large tile, the badge is drawn at its native size at x=130, top edge.
					g.DrawImage(badgetTypeToImage[CurrentBadge], 130, 0, badgetTypeToImage[CurrentBadge].Width, badgetTypeToImage[CurrentBadge].Height);
					if (badgeText != null && badgeText!=string.Empty)
					{
						SizeF size = g.MeasureString(badgeText, badgeFont);
						g.DrawString(badgeText, badgeFont, Brushes.White, 130+(badgetTypeToImage[CurrentBadge].Width-size.Width)/2, 3);
					}
				}
                int start = 0;
				string label = text;
				int end = label.Length-start;
				// The label starts at y=102, over the lower part of the tile, and wraps at 120 px
				// using the same back-to-space rule as small mode.
				int yLabel = 102;
				while(start<end) {
					SizeF size = g.MeasureString(label.Substring(start, end-start), labelFont);
					while(size.Width > 120) {
						end--;
						while(end>start+1 && label[end-1]!=' ')
							end--;
						size = g.MeasureString(label.Substring(start, end-start), labelFont);
					}
					// The label is centered on the control's Width rather than the bitmap's 160
					// px.
					g.DrawString(label.Substring(start, end-start), labelFont, Brushes.White, Width/2-size.Width/2, yLabel);
					yLabel += 13;
					start = end;
					end = label.Length;
				}
				imageToDraw = bitmap;
			}
        }
		
        /// <summary>
        /// Returns the cached bitmap, which is null until the first rebuild with a non-null Image.
        /// </summary>
        protected override Image GetImageToDraw() 
        {
			return imageToDraw;
		} 	
		
		private MessageAlertType alertStatus;
		/// <summary>
		/// A red alert swaps in alertImage and the dark-red gradient, and a blue alert renders like
		/// selection.
		/// </summary>
		public MessageAlertType AlertStatus
		{
		 	set
		 	{ 
		 		alertStatus = value;
				UpdateImageToDraw();
				Invalidate();
		    }
		    get
		    {
		 		return alertStatus;
		    }
		}
		
		private PelviMex.Actions.IAction action = null;
    	/// <summary>
    	/// The action is only stored here; this class's drawing and click handling never read it.
    	/// </summary>
    	public PelviMex.Actions.IAction Action 
        {
			get { return action; }
			set { action = value; }
		}
	}
}
