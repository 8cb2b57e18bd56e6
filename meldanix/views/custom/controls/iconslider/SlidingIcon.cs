using System.Drawing;

namespace meldanix.views.custom.controls.iconslider
{
	/// <summary>
	/// An icon of an IconSliderControl: its image.
	/// </summary>
	public class SlidingIcon
	{
		public Image Image { get; set; }
	}
}
