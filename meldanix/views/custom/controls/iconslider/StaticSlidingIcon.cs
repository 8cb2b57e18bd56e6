using System;
using System.Drawing;

namespace meldanix.views.custom.controls.iconslider
{
	public class StaticSlidingIconEventArgs : EventArgs
	{
	}

	/// <summary>
	/// An icon of a StaticIconSliderControl: an image over a title and a subtitle. A disabled
	/// icon is drawn faded, says why under the pointer (DisabledReason) and is not clicked. Tag
	/// holds what its owner opens.
	/// </summary>
	public class StaticSlidingIcon
	{
		public delegate void IconClicked( object source, StaticSlidingIconEventArgs args );

		public event IconClicked OnIconClicked;

		public Image Image { get; set; }
		public string Title { get; set; }
		public string SubTitle { get; set; }
		public object Tag { get; set; }
		public bool Disabled { get; set; }
		public string DisabledReason { get; set; }

		internal void RaiseClicked()
		{
			if ( !Disabled && OnIconClicked != null )
			{
				OnIconClicked( this, new StaticSlidingIconEventArgs() );
			}
		}
	}
}
