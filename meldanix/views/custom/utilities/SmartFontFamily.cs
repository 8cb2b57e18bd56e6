namespace meldanix.views.custom.utilities
{
	/// <summary>
	/// The typefaces the views ask for. THEME and REGULAR are the program's own; BOLD is the
	/// program's own in bold.
	/// </summary>
	public enum SmartFontFamily
	{
		THEME,
		REGULAR = THEME,
		BOLD,
		Segoe,
		Courier,
		Evritra
	}
}
