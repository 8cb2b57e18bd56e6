namespace meldanix.views.custom.utilities
{
	/// <summary>
	/// The text styles the views ask for. Title is bold, and large when no size is given;
	/// max_pull_bold_10 is bold at 10 points.
	/// </summary>
	public enum SmartFontStyle
	{
		Regular,
		Normal = Regular,
		Bold,
		BOLD = Bold,
		Italic,
		BoldUnderline,
		Title,
		max_pull_bold_10
	}
}
