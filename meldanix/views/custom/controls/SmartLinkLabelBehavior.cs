namespace meldanix.views.custom.controls
{
	/// <summary>
	/// How a SmartLinkLabel underlines its link: Normal and Automatic as the system does,
	/// AnchorText and BottomLine always, HoverUnderline and ShellLink under the pointer.
	/// </summary>
	public enum SmartLinkLabelBehavior
	{
		Normal,
		Automatic,
		AnchorText,
		BottomLine,
		HoverUnderline,
		ShellLink
	}
}
