namespace meldanix.controllers.actions.pagenav
{
	/// <summary>
	/// The changes a page makes to its own parts, as an automation client reads them; the pages
	/// name "expand all" and "collapse all" in several ways.
	/// </summary>
	public static class SubpageUpdates
	{
		public const string Expanded = "ExpandAll";
		public const string EXPAND_ALL_EXPANDERS = Expanded;
		public const string ShowAll = Expanded;

		public const string Collapsed = "CollapseAll";
		public const string COLLAPSE_ALL_EXPANDERS = Collapsed;
		public const string HideAll = Collapsed;

		/// <summary>
		/// One expander's, by a click on its header.
		/// </summary>
		public const string Expand = "Expand";
		public const string Collapse = "Collapse";
	}
}
