namespace meldanix.views.layouts
{
	/// <summary>
	/// Whether a part of the layout shows; the layouts name each value in several ways.
	/// </summary>
	public enum PanelVisibility
	{
		Visible,
		VISIBLE = Visible,
		Invisible,
		HIDDEN = Invisible,
		Hide = Invisible
	}
}
