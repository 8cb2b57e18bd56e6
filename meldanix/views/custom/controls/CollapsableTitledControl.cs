using System;
using System.Drawing;
using System.Windows.Forms;

namespace meldanix.views.custom.controls
{
	/// <summary>
	/// A title line over a body. A click on the title collapses or expands the body, which
	/// slides shut or open in AnimationStep steps over TimeToFinishAnimation seconds; each change
	/// of state (COLLAPSING, COLLAPSED, EXPANDING, EXPANDED) raises AnimationStateChanged with the
	/// state before and after. Setting IsCollapsed shows the end state at once. Highlight shows
	/// the title in bold (something not seen yet); TitleTip is the title's tooltip.
	/// </summary>
	public class CollapsableTitledControl : UserControl
	{
		public enum AnimationStates
		{
			EXPANDED,
			COLLAPSING,
			COLLAPSED,
			EXPANDING
		}

		public class AnimationChangedEventArgs : EventArgs
		{
			public AnimationChangedEventArgs( AnimationStates previousState, AnimationStates currentState )
			{
				PreviousState = previousState;
				CurrentState = currentState;
			}

			public AnimationStates PreviousState { get; private set; }
			public AnimationStates CurrentState { get; private set; }
		}

		private readonly Label title_ = new Label();
		private readonly Panel bodyHost_ = new Panel();
		private readonly Timer timer_ = new Timer();
		private Control body_;
		private AnimationStates state_ = AnimationStates.EXPANDED;
		private bool highlight_;
		private int animationStep_ = 8;
		private int stepsDone_;

		public event EventHandler<AnimationChangedEventArgs> AnimationStateChanged;

		public CollapsableTitledControl()
		{
			TimeToFinishAnimation = 0.2;
			title_.Dock = DockStyle.Top;
			title_.AutoSize = false;
			title_.Height = 22;
			title_.TextAlign = ContentAlignment.MiddleLeft;
			title_.Cursor = Cursors.Hand;
			title_.Click += delegate { IsCollapsedAnimated( state_ == AnimationStates.EXPANDED || state_ == AnimationStates.EXPANDING ); };
			bodyHost_.Dock = DockStyle.Top;
			bodyHost_.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			bodyHost_.AutoSize = true;
			Controls.Add( bodyHost_ );
			Controls.Add( title_ );
			timer_.Tick += OnTick;
		}

		public string Title
		{
			get { return title_.Text; }
			set { title_.Text = value; }
		}

		public string TitleTip
		{
			get { return SmartControl.GetToolTip( title_ ); }
			set { SmartControl.SetToolTip( title_, value ); }
		}

		public bool Highlight
		{
			get { return highlight_; }
			set
			{
				highlight_ = value;
				title_.Font = new Font( Font, value ? FontStyle.Bold : FontStyle.Regular );
			}
		}

		/// <summary>
		/// The control shown under the title.
		/// </summary>
		public Control BodyControl
		{
			get { return body_; }
			set
			{
				bodyHost_.Controls.Clear();
				body_ = value;
				if ( value != null )
				{
					value.Dock = DockStyle.Top;
					bodyHost_.Controls.Add( value );
				}
			}
		}

		public bool IsCollapsed
		{
			get { return state_ == AnimationStates.COLLAPSED || state_ == AnimationStates.COLLAPSING; }
			set
			{
				timer_.Stop();
				ShowBody( value ? 0 : -1 );
				SetState( value ? AnimationStates.COLLAPSED : AnimationStates.EXPANDED );
			}
		}

		/// <summary>
		/// The number of steps the body takes to open or shut.
		/// </summary>
		public int AnimationStep
		{
			get { return animationStep_; }
			set { animationStep_ = Math.Max( 1, value ); }
		}

		public double TimeToFinishAnimation { get; set; }

		public override Size GetPreferredSize( Size proposedSize )
		{
			int body = bodyHost_.AutoSize ? BodyHeight : bodyHost_.Height;
			return new Size( Math.Max( Width, 1 ), title_.Height + body );
		}

		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				timer_.Dispose();
			}
			base.Dispose( disposing );
		}

		private int BodyHeight
		{
			get
			{
				if ( body_ == null )
				{
					return 0;
				}
				return body_.AutoSize ? body_.GetPreferredSize( new Size( bodyHost_.Width, 0 ) ).Height : body_.Height;
			}
		}

		private void IsCollapsedAnimated( bool collapse )
		{
			stepsDone_ = 0;
			timer_.Interval = Math.Max( 1, (int)( TimeToFinishAnimation * 1000 / animationStep_ ) );
			SetState( collapse ? AnimationStates.COLLAPSING : AnimationStates.EXPANDING );
			timer_.Start();
		}

		private void OnTick( object sender, EventArgs e )
		{
			stepsDone_++;
			int full = BodyHeight;
			int shown = full * Math.Min( stepsDone_, animationStep_ ) / animationStep_;
			bool collapsing = state_ == AnimationStates.COLLAPSING;
			ShowBody( collapsing ? full - shown : shown );
			if ( stepsDone_ >= animationStep_ )
			{
				timer_.Stop();
				ShowBody( collapsing ? 0 : -1 );
				SetState( collapsing ? AnimationStates.COLLAPSED : AnimationStates.EXPANDED );
			}
		}

		/// <summary>
		/// Shows the body at the height, or whole (and following its content) for -1.
		/// </summary>
		private void ShowBody( int height )
		{
			bodyHost_.AutoSize = height < 0;
			if ( height >= 0 )
			{
				bodyHost_.Height = height;
			}
			PerformLayout();
			if ( Parent != null )
			{
				Parent.PerformLayout();
			}
		}

		private void SetState( AnimationStates state )
		{
			AnimationStates previous = state_;
			state_ = state;
			if ( previous != state && AnimationStateChanged != null )
			{
				AnimationStateChanged( this, new AnimationChangedEventArgs( previous, state ) );
			}
		}
	}
}
