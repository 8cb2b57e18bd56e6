using System.Windows.Forms;
using meldanix.models.scriptlet;
using meldanix.models.scriptlet.views;

namespace meldanix.views.custom.controls.carecenter
{
	/// <summary>
	/// A page that shows action-item scriptlets in one scriptlet container (actionItemList_) filling
	/// the page; the pages deriving from it choose which scriptlets it displays.
	/// </summary>
	public class ActionItemDisplayPage : UserControl
	{
		protected ScriptletContainer actionItemList_;

		public ActionItemDisplayPage( string pageName, DisplayStyle preferredStyle, bool showOffers, string templateName )
		{
			actionItemList_ = new ScriptletContainer( pageName, templateName, preferredStyle, showOffers );
			actionItemList_.WebBrowser.Dock = DockStyle.Fill;
			Controls.Add( actionItemList_.WebBrowser.GetControl() );
		}

		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				actionItemList_.Dispose();
			}
			base.Dispose( disposing );
		}
	}
}
