using System;
using System.Drawing;
using meldanix.models.alerts;

namespace meldanix.views.custom.controls.iconslider
{
	public delegate void CyclicSlidingIconClicked( object sender, CyclicSlidingIconEventArgs e );

	public class CyclicSlidingIconEventArgs : EventArgs
	{
	}

	/// <summary>
	/// An icon of a CyclicIconSliderControl: a title, and images by the colour of its category
	/// (red, yellow, else green), each with a variant under the pointer. Until LoadNormalImage is
	/// called it shows its gray image. HeaderString names the page it opens;
	/// Tag holds what its owner runs.
	/// </summary>
	public class CyclicSlidingIcon
	{
		private bool loaded_;

		public event CyclicSlidingIconClicked OnSlidingIconClicked;

		public string HeaderString { get; set; }
		public string Title { get; set; }
		public object Tag { get; set; }
		public ScriptletCategoryResultManager.ScriptletCategoryColor Color { get; set; }
		public Image GrayImage { get; set; }
		public Image GreenImage { get; set; }
		public Image GreenHoverImage { get; set; }
		public Image RedImage { get; set; }
		public Image RedHoverImage { get; set; }
		public Image YellowImage { get; set; }
		public Image YellowHoverImage { get; set; }

		/// <summary>
		/// Shows the icon in its colour from now on.
		/// </summary>
		public void LoadNormalImage()
		{
			loaded_ = true;
		}

		internal Image ImageToShow( bool hovered )
		{
			if ( !loaded_ )
			{
				return GrayImage;
			}
			Image normal = GreenImage;
			Image hover = GreenHoverImage;
			if ( Color == ScriptletCategoryResultManager.ScriptletCategoryColor.RED && RedImage != null )
			{
				normal = RedImage;
				hover = RedHoverImage;
			}
			else if ( Color == ScriptletCategoryResultManager.ScriptletCategoryColor.YELLOW && YellowImage != null )
			{
				normal = YellowImage;
				hover = YellowHoverImage;
			}
			return hovered && hover != null ? hover : normal;
		}

		internal void RaiseClicked()
		{
			if ( OnSlidingIconClicked != null )
			{
				OnSlidingIconClicked( this, new CyclicSlidingIconEventArgs() );
			}
		}
	}
}
