using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace meldanix.views.custom.utilities
{
	/// <summary>
	/// Moves a value from a start to an end on a UI timer, reporting each value through
	/// AnimationProgress (the last one is the end itself), then raises AnimationFinished.
	/// StepBasedAnimationUtility takes a number of equal steps; TimeBasedAnimationUtility follows
	/// the clock over a duration. Tag holds what the handlers move.
	/// </summary>
	public class AnimationUtility : IDisposable
	{
		public delegate void AnimationFinishedEvent( object sender );
		public delegate void AnimationProgressEvent( object sender, double value );

		public event AnimationFinishedEvent AnimationFinished;
		public event AnimationProgressEvent AnimationProgress;

		public object Tag { get; set; }

		private readonly double start_;
		private readonly double end_;
		private readonly int steps_;
		private readonly double durationMs_;
		private readonly Timer timer_ = new Timer();
		private readonly Stopwatch watch_ = new Stopwatch();
		private int step_;

		private AnimationUtility( double start, double end, int intervalMs, int steps, double durationMs )
		{
			start_ = start;
			end_ = end;
			steps_ = steps;
			durationMs_ = durationMs;
			timer_.Interval = Math.Max( 1, intervalMs );
			timer_.Tick += OnTick;
		}

		/// <summary>
		/// From start to end in the given number of steps, one every intervalMs milliseconds.
		/// </summary>
		public static AnimationUtility StepBasedAnimationUtility( int start, int end, int steps, int intervalMs )
		{
			return new AnimationUtility( start, end, intervalMs, Math.Max( 1, steps ), 0 );
		}

		/// <summary>
		/// From start to end over durationSeconds, updated every intervalMs milliseconds.
		/// </summary>
		public static AnimationUtility TimeBasedAnimationUtility( int start, int end, int intervalMs, double durationSeconds )
		{
			return new AnimationUtility( start, end, intervalMs, 0, durationSeconds * 1000 );
		}

		public void Start()
		{
			step_ = 0;
			watch_.Restart();
			timer_.Start();
		}

		public void Stop()
		{
			timer_.Stop();
			watch_.Stop();
		}

		public void Dispose()
		{
			timer_.Dispose();
		}

		private void OnTick( object sender, EventArgs e )
		{
			double fraction = steps_ > 0
				? ++step_ / (double)steps_
				: ( durationMs_ > 0 ? watch_.Elapsed.TotalMilliseconds / durationMs_ : 1 );
			bool finished = fraction >= 1;
			if ( finished )
			{
				Stop();
			}
			double value = finished ? end_ : start_ + ( end_ - start_ ) * fraction;
			if ( AnimationProgress != null )
			{
				AnimationProgress( this, value );
			}
			if ( finished && AnimationFinished != null )
			{
				AnimationFinished( this );
			}
		}
	}
}
