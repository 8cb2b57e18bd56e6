namespace meldanix.models.properties
{
	/// <summary>
	/// The System Tools theme, from AppSetting.PAGE_THEME; Standard when unset. Dark and BLAZING
	/// are the one dark theme that the two System Tools headers test under their two names.
	/// </summary>
	public enum Theme
	{
		Standard,
		Dark,
		BLAZING = Dark,
		GRAY,
		NONE
	}
}
