using meldanix.models.properties;
using PelviMex.Actions;

namespace meldanix.controllers.actions
{
	/// <summary>
	/// A page action that checks the Care Center styles: in WIPE the page fills the window, so
	/// the footer and the link panel are hidden; CarePack keeps its tabs and footer. Subclasses
	/// add their own reasons to hide them.
	/// </summary>
	public abstract class CareCenterCheckPageAction : BasicPageAction, IPageActionEx
	{
		public override bool NeedsFooterHidden
		{
			get { return IsFullWindowCareCenterStyle(); }
		}

		public override bool NeedsLinkPanelHidden
		{
			get { return IsFullWindowCareCenterStyle(); }
		}

		public virtual bool DiagnosticsTestRun
		{
			get { return false; }
		}

		private static bool IsFullWindowCareCenterStyle()
		{
			PageStyle style = AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>();
			return style == PageStyle.WIPE;
		}
	}
}
