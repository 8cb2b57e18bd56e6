using System.Drawing;
using meldanix.views.custom.utilities;

namespace meldanix.views.custom.controls.iconslider
{
	public delegate void ColorFadeProgressEvent( object sender, Color value );

	/// <summary>
	/// Fades a colour into another over a number of seconds, reporting the colour every
	/// interval milliseconds through ColorFadeProgress; the last one reported is the end colour.
	/// </summary>
	public class ColorFadeUtility
	{
		private const int STEPS = 1000;

		private readonly Color from_;
		private readonly Color to_;
		private readonly AnimationUtility animation_;

		public event ColorFadeProgressEvent ColorFadeProgress;

		public ColorFadeUtility( Color from, Color to, int intervalMs, double seconds )
		{
			from_ = from;
			to_ = to;
			animation_ = AnimationUtility.TimeBasedAnimationUtility( 0, STEPS, intervalMs, seconds );
			animation_.AnimationProgress += OnProgress;
			animation_.AnimationFinished += delegate { animation_.Dispose(); };
		}

		public void Start()
		{
			animation_.Start();
		}

		private void OnProgress( object sender, double value )
		{
			if ( ColorFadeProgress != null )
			{
				ColorFadeProgress( this, Mix( value / STEPS ) );
			}
		}

		private Color Mix( double t )
		{
			return Color.FromArgb(
				(int)( from_.A + ( to_.A - from_.A ) * t ),
				(int)( from_.R + ( to_.R - from_.R ) * t ),
				(int)( from_.G + ( to_.G - from_.G ) * t ),
				(int)( from_.B + ( to_.B - from_.B ) * t ) );
		}
	}
}
