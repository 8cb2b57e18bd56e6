using System.Windows.Forms;
using meldanix.models.properties;

namespace meldanix.views.custom.controls
{
	/// <summary>
	/// A panel drawn on an image of the program's (ImageSet names it, see ImageManager) laid out
	/// as layout_ says, stretched unless told otherwise.
	/// </summary>
	public class BorderedImagePanel : Panel
	{
		private string imageSet_;

		public BorderedImagePanel()
		{
			DoubleBuffered = true;
			BackgroundImageLayout = ImageLayout.Stretch;
		}

		public string ImageSet
		{
			get { return imageSet_; }
			set
			{
				imageSet_ = value;
				BackgroundImage = value == null ? null : ImageManager.GetImage( value );
			}
		}

		public ImageLayout layout_
		{
			get { return BackgroundImageLayout; }
			set { BackgroundImageLayout = value; }
		}
	}
}
