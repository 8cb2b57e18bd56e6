namespace meldanix.models.properties
{
	/// <summary>
	/// The settings the program itself writes: the user's choices in the settings panes and the
	/// warranty values the LTT Lite header caches. Each is stored in the registry (see Setting);
	/// settings.txt gives the value before the first write.
	/// </summary>
	public static class RegistrySetting
	{
		public static readonly Setting DISKSCANNER_CACHING_ALLOW = new Setting( "DISKSCANNER_CACHING_ALLOW" );
		public static readonly Setting SYSTEM_SUMMARY_WARRANTY_BIOS = new Setting( "SYSTEM_SUMMARY_WARRANTY_BIOS" );
		public static readonly Setting SYSTEM_SUMMARY_WARRANTY_PRODUCT = new Setting( "SYSTEM_SUMMARY_WARRANTY_PRODUCT" );
		public static readonly Setting SYSTEM_SUMMARY_WARRANTY_SERIAL = new Setting( "SYSTEM_SUMMARY_WARRANTY_SERIAL" );
		public static readonly Setting USER_ALLOWS_AUTOMATIC_APPLICATION_UPDATES = new Setting( "USER_ALLOWS_AUTOMATIC_APPLICATION_UPDATES" );
	}
}
