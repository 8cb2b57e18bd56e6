using System.Windows.Forms;
using formsview.views.pages.actionitemview;
using meldanix.models.scriptlet;

namespace formsview.views.pages.systemhealth
{
	/// <summary>
	/// The system health page of the styles other than Touch: the health action items and
	/// scriptlets, as the action-item view shows them.
	/// </summary>
	internal class SystemHealthPage : UserControl
	{
		public SystemHealthPage()
		{
			ActionItemView view = new ActionItemView(Category.HealthActionItem);
			view.Dock = DockStyle.Fill;
			Controls.Add(view);
			view.ShowPage();
		}
	}
}
