using System;
using System.Drawing;
using System.Windows.Forms;

namespace meldanix.views.custom.controls
{
	/// <summary>
	/// A picture box that places its image as PictureAlignment says, at its own size (made
	/// smaller to fit the box when it is larger) or zoomed to the box, and that can grow and
	/// shrink it: the image is drawn at a percentage of that size which StartGrow moves to
	/// PercentageFinal and StartShrink back to PercentageInitial, over TimeToFinishAnimation
	/// seconds in steps of AnimationInterval milliseconds (CurrentStep counts them from the
	/// initial size). With AnimationDisabled the image stays at its full size.
	/// </summary>
	public class DynamicPictureBox : PictureBox
	{
		private readonly Timer timer_ = new Timer();
		private Image image_;
		private PictureAlignments pictureAlignment_ = PictureAlignments.Center;
		private double percentageInitial_ = 100;
		private double percentageFinal_ = 100;
		private double timeToFinishAnimation_ = 0.2;
		private int currentStep_;
		private bool animationDisabled_;
		private int direction_;

		public DynamicPictureBox()
		{
			DoubleBuffered = true;
			timer_.Interval = 25;
			timer_.Tick += OnTick;
		}

		/// <summary>
		/// The image shown; it hides PictureBox's own, which stays empty.
		/// </summary>
		public new virtual Image Image
		{
			get { return image_; }
			set
			{
				image_ = value;
				Invalidate();
			}
		}

		public PictureAlignments PictureAlignment
		{
			get { return pictureAlignment_; }
			set
			{
				pictureAlignment_ = value;
				Invalidate();
			}
		}

		public double PercentageInitial
		{
			get { return percentageInitial_; }
			set
			{
				percentageInitial_ = value;
				Invalidate();
			}
		}

		public double PercentageFinal
		{
			get { return percentageFinal_; }
			set
			{
				percentageFinal_ = value;
				Invalidate();
			}
		}

		public double TimeToFinishAnimation
		{
			get { return timeToFinishAnimation_; }
			set { timeToFinishAnimation_ = value; }
		}

		public int AnimationInterval
		{
			get { return timer_.Interval; }
			set { timer_.Interval = Math.Max( 1, value ); }
		}

		/// <summary>
		/// The step of the animation the image is at: 0 at PercentageInitial, the last one at
		/// PercentageFinal.
		/// </summary>
		public int CurrentStep
		{
			get { return currentStep_; }
			set
			{
				currentStep_ = Math.Max( 0, Math.Min( value, StepCount ) );
				Invalidate();
			}
		}

		public bool AnimationDisabled
		{
			get { return animationDisabled_; }
			set
			{
				animationDisabled_ = value;
				Invalidate();
			}
		}

		public string ToolTipText
		{
			get { return SmartControl.GetToolTip( this ); }
			set { SmartControl.SetToolTip( this, value ); }
		}

		public void StartGrow()
		{
			Animate( 1 );
		}

		public void StartShrink()
		{
			Animate( -1 );
		}

		/// <summary>
		/// The image painted; a derived box may draw another.
		/// </summary>
		protected virtual Image GetImageToDraw()
		{
			return Image;
		}

		protected override void OnPaint( PaintEventArgs pe )
		{
			Image image = GetImageToDraw();
			if ( image != null )
			{
				pe.Graphics.DrawImage( image, ImageBounds( image.Size ) );
			}
			base.OnPaint( pe );
		}

		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				timer_.Dispose();
			}
			base.Dispose( disposing );
		}

		private int StepCount
		{
			get { return Math.Max( 1, (int)Math.Round( timeToFinishAnimation_ * 1000 / timer_.Interval ) ); }
		}

		private double Percentage
		{
			get
			{
				if ( animationDisabled_ )
				{
					return 100;
				}
				return percentageInitial_ + ( percentageFinal_ - percentageInitial_ ) * currentStep_ / StepCount;
			}
		}

		private void Animate( int direction )
		{
			direction_ = direction;
			if ( animationDisabled_ )
			{
				return;
			}
			timer_.Start();
		}

		private void OnTick( object sender, EventArgs e )
		{
			int next = currentStep_ + direction_;
			if ( next < 0 || next > StepCount )
			{
				timer_.Stop();
				return;
			}
			CurrentStep = next;
		}

		/// <summary>
		/// Where the image of the size is drawn in the box.
		/// </summary>
		private Rectangle ImageBounds( Size size )
		{
			Rectangle box = ClientRectangle;
			if ( size.Width <= 0 || size.Height <= 0 || box.Width <= 0 || box.Height <= 0 )
			{
				return Rectangle.Empty;
			}
			double scale = Math.Min( box.Width / (double)size.Width, box.Height / (double)size.Height );
			if ( ( pictureAlignment_ & PictureAlignments.Zoom ) == 0 )
			{
				scale = Math.Min( 1, scale );
			}
			scale *= Percentage / 100;
			int width = (int)Math.Round( size.Width * scale );
			int height = (int)Math.Round( size.Height * scale );
			int x = box.X + ( box.Width - width ) / 2;
			int y = box.Y + ( box.Height - height ) / 2;
			if ( ( pictureAlignment_ & PictureAlignments.Left ) != 0 )
			{
				x = box.X;
			}
			else if ( ( pictureAlignment_ & PictureAlignments.Right ) != 0 )
			{
				x = box.Right - width;
			}
			if ( ( pictureAlignment_ & PictureAlignments.Top ) != 0 )
			{
				y = box.Y;
			}
			else if ( ( pictureAlignment_ & PictureAlignments.Bottom ) != 0 )
			{
				y = box.Bottom - height;
			}
			return new Rectangle( x, y, width, height );
		}
	}
}
