using System.Drawing;
using System.Windows.Forms;

namespace meldanix.views.layouts
{
	/// <summary>
	/// The frame the main window shows: the places of the header, the page, the link panel and
	/// the footer, whether the link panel and the footer show, and the background image.
	/// </summary>
	public interface ILayout
	{
		UserControl HeaderPanelControl { get; set; }
		UserControl PagePanelControl { get; set; }
		UserControl LinkPanelControl { get; set; }
		UserControl FooterPanelControl { get; set; }
		PanelVisibility LinkPanelVisibility { get; set; }
		PanelVisibility FooterVisibility { get; set; }
		Image BackgroundImage { get; set; }
	}
}
