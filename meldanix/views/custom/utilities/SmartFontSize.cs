namespace meldanix.views.custom.utilities
{
	/// <summary>
	/// The text sizes the views ask for; each member's value is its size in points, so names of
	/// one size are one member.
	/// </summary>
	public enum SmartFontSize
	{
		EXTRA_SMALL = 7,
		VerySmall = 7,
		SMALL = 8,
		Small = 8,
		Smaller = 8,
		SmallBold = 8,
		SHRINK = 8,
		NORMAL = 9,
		Normal = 9,
		Default = 9,
		Standard = 9,
		SIZE_NORMAL = 9,
		DIALOG_SETTING_TEXT = 9,
		SMART = 9,
		MEDIUM = 10,
		Medium = 10,
		SIZE_MEDIUM = 10,
		H10A = 10,
		MID_LARGE = 11,
		LARGE = 12,
		Large = 12,
		SIZE_LARGE = 12,
		Big = 12,
		_12 = 12,
		Size12_FF = 12,
		Heading3 = 12,
		GROUP_TITLE = 12,
		LargePlus = 13,
		Larger = 14,
		_14 = 14,
		Heading = 14,
		Header2 = 14,
		H2 = 14,
		Size1 = 14,
		SectionHeader = 14,
		LargetHeaderText = 14,
		ExtraLarge = 16,
		Largest = 16,
		Header1 = 16,
		Huge = 18,
		_18 = 18
	}
}
