using System.Windows.Forms;
using meldanix.models.scriptlet.views;

namespace formsview.views.pages.viewablescriptlets
{
	/// <summary>
	/// A page that shows a scriptlet's view the caller made; the view keeps its own docking.
	/// </summary>
	internal class ViewableScriptletPage : UserControl
	{
		public ViewableScriptletPage(HtmlView view)
		{
			Controls.Add(view);
		}
	}
}
