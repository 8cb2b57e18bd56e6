using System.Windows.Forms;

namespace formsview.views.panels
{
    /// <summary>
    /// The link panel of the Embedded style. Its pages are opened from the home page, so it
    /// holds no buttons.
    /// </summary>
    internal class VeldarexLinkPanel : UserControl
    {
    }
}
