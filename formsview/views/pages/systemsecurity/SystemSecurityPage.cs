using System.Windows.Forms;
using formsview.views.pages.actionitemview;
using meldanix.models.scriptlet;

namespace formsview.views.pages.systemsecurity
{
	/// <summary>
	/// The system security page of the styles other than Touch: the security action items and
	/// scriptlets, as the action-item view shows them.
	/// </summary>
	internal class SystemSecurityPage : UserControl
	{
		public SystemSecurityPage()
		{
			ActionItemView view = new ActionItemView(Category.SecurityActionItem);
			view.Dock = DockStyle.Fill;
			Controls.Add(view);
			view.ShowPage();
		}
	}
}
