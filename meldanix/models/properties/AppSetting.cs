/*
 * Holds one shared Setting object per program setting, each built from a key string equal to the
 * field's name, so other code reads a setting as AppSetting.X through the Setting's own accessors.
 * The objects are created together before any of them is first read and then last for the whole
 * process. The readonly fields fix only the references: a Setting's value can still be written
 * through it, as TelrivoConstants does with StringValue on its own Setting. Only
 * COLORS_HOMEPAGE_TAB is private, and it is read here as a System.Drawing Color through
 * ColorsHomePageTab.
 */
using System.Drawing;

namespace meldanix.models.properties
{
	/// <summary>
	/// The program's settings, each a Setting read from the registry or settings.txt. Their
	/// defaults are in settings.txt; a key it leaves out reads as null, false, 0, Color.Empty or
	/// the first member of an enum.
	/// </summary>
	public static class AppSetting
	{
		/// <summary>
		/// Setting is given nothing but this key string, so the key alone decides which stored
		/// value a field reads. Renaming the field leaves the setting unchanged, but editing the
		/// string points it at another key. The fields are sorted by key in ordinal order, which
		/// puts ALERTS_ before ALERT_ and COLORS_ before COLOR_.
		/// </summary>
		public static readonly Setting AERO_CHECK_CHIPSETS = new Setting( "AERO_CHECK_CHIPSETS" );
		public static readonly Setting ALERTS_SHOW_LINK_ON_HOMEPAGE = new Setting( "ALERTS_SHOW_LINK_ON_HOMEPAGE" );
		public static readonly Setting ALERT_HOMEPAGE_ANIMATION_ENABLED = new Setting( "ALERT_HOMEPAGE_ANIMATION_ENABLED" );
		public static readonly Setting ALLOW_UPGRADE_ON_STARTUP_FAILURE = new Setting( "ALLOW_UPGRADE_ON_STARTUP_FAILURE" );
		public static readonly Setting APPLICATION_ICON = new Setting( "APPLICATION_ICON" );
		public static readonly Setting APPLICATION_OVERLAY_ICON = new Setting( "APPLICATION_OVERLAY_ICON" );
		public static readonly Setting AUTOSAVE_FILE_LOCATION = new Setting( "AUTOSAVE_FILE_LOCATION" );
		public static readonly Setting BACKGROUNDMON_CUSTOM_MESSAGE_LOCATION = new Setting( "BACKGROUNDMON_CUSTOM_MESSAGE_LOCATION" );
		public static readonly Setting BACKGROUND_SETTING_STYLE = new Setting( "BACKGROUND_SETTING_STYLE" );
		public static readonly Setting BANNER_IMAGE_TYPE = new Setting( "BANNER_IMAGE_TYPE" );
		public static readonly Setting BENCHMARK_KEYS = new Setting( "BENCHMARK_KEYS" );
		/// <summary>
		/// COLORS_ and COLOR_ are separate prefixes, so COLORS_TESTRESULT_NA and COLOR_BACKCOLOR
		/// are unrelated keys. A key misspelt across the two prefixes names a key settings.txt
		/// leaves out, and it silently reads as the default described above.
		/// </summary>
		public static readonly Setting COLORS_TESTRESULT_NA = new Setting( "COLORS_TESTRESULT_NA" );
		public static readonly Setting COLORS_TESTRESULT_TESTINGINPROGRESS = new Setting( "COLORS_TESTRESULT_TESTINGINPROGRESS" );
		public static readonly Setting COLOR_BACKCOLOR = new Setting( "COLOR_BACKCOLOR" );
		public static readonly Setting COLOR_CPANEL_BODY_BACKCOLOR = new Setting( "COLOR_CPANEL_BODY_BACKCOLOR" );
		public static readonly Setting COLOR_CPANEL_BODY_FORECOLOR = new Setting( "COLOR_CPANEL_BODY_FORECOLOR" );
		public static readonly Setting COLOR_CPANEL_BODY_LINKCOLOR = new Setting( "COLOR_CPANEL_BODY_LINKCOLOR" );
		public static readonly Setting COLOR_FORECOLOR_TEXT = new Setting( "COLOR_FORECOLOR_TEXT" );
		public static readonly Setting COLOR_HEADER_BACKCOLOR = new Setting( "COLOR_HEADER_BACKCOLOR" );
		public static readonly Setting COLOR_HEADER_FADE_BACKCOLOR = new Setting( "COLOR_HEADER_FADE_BACKCOLOR" );
		public static readonly Setting COLOR_HELPMENU_FORECOLOR = new Setting( "COLOR_HELPMENU_FORECOLOR" );
		public static readonly Setting COLOR_TESTROW_BACKCOLOR = new Setting( "COLOR_TESTROW_BACKCOLOR" );
		public static readonly Setting COLOR_TESTROW_BACKCOLOR_ALT = new Setting( "COLOR_TESTROW_BACKCOLOR_ALT" );
		public static readonly Setting COLOR_TESTROW_FORECOLOR_TEXT = new Setting( "COLOR_TESTROW_FORECOLOR_TEXT" );
		public static readonly Setting COLOR_TESTROW_FORECOLOR_TEXT_ALT = new Setting( "COLOR_TESTROW_FORECOLOR_TEXT_ALT" );
		public static readonly Setting COLOR_TESTROW_PROGRESSBAR_FORECOLOR = new Setting( "COLOR_TESTROW_PROGRESSBAR_FORECOLOR" );
		public static readonly Setting COLOR_TESTROW_PROGRESS_FORECOLOR = new Setting( "COLOR_TESTROW_PROGRESS_FORECOLOR" );
		public static readonly Setting CONTROL_BREADCRUMB_STYLE = new Setting( "CONTROL_BREADCRUMB_STYLE" );
		public static readonly Setting CREATE_BOOTABLE_MEDIA_LINK = new Setting( "CREATE_BOOTABLE_MEDIA_LINK" );
		/// <summary>
		/// Each Setting is constructed from a key with no type attached. The caller chooses how to
		/// read the value through an accessor, such as StringValue in TelrivoConstants or
		/// ColorValue below, so the same field could be read in more than one way.
		/// </summary>
		public static readonly Setting DASHBOARD = new Setting( "DASHBOARD" );
		public static readonly Setting DISABLE_AERO_CHECKS = new Setting( "DISABLE_AERO_CHECKS" );
		public static readonly Setting DRAW_HORIZON_ON_BUTTON_LINKPANEL = new Setting( "DRAW_HORIZON_ON_BUTTON_LINKPANEL" );
		public static readonly Setting ENABLE_WARRANTY_CHECK = new Setting( "ENABLE_WARRANTY_CHECK" );
		public static readonly Setting HEADER_SYSINFO_SPECIFICATION = new Setting( "HEADER_SYSINFO_SPECIFICATION" );
		public static readonly Setting HELP_CONTACTUS_URL = new Setting( "HELP_CONTACTUS_URL" );
		public static readonly Setting HOMEPAGE_ELEMENT_HEIGHT = new Setting( "HOMEPAGE_ELEMENT_HEIGHT" );
		public static readonly Setting HOMEPAGE_ELEMENT_WIDTH = new Setting( "HOMEPAGE_ELEMENT_WIDTH" );
		public static readonly Setting IMAGES_BODY_BACKGROUND = new Setting( "IMAGES_BODY_BACKGROUND" );
		public static readonly Setting IMAGES_HEADER_LEFTBANNER = new Setting( "IMAGES_HEADER_LEFTBANNER" );
		public static readonly Setting IMAGES_HEADER_RIGHTBANNER = new Setting( "IMAGES_HEADER_RIGHTBANNER" );
		public static readonly Setting IMAGES_HEADER_RIGHTBANNER_RTL = new Setting( "IMAGES_HEADER_RIGHTBANNER_RTL" );
		public static readonly Setting IMAGES_HOMEPAGE_CORNER = new Setting( "IMAGES_HOMEPAGE_CORNER" );
		public static readonly Setting IMAGES_POWEREDBY_LOGO = new Setting( "IMAGES_POWEREDBY_LOGO" );
		public static readonly Setting IMAGES_SUPPORT_AND_UTILITIES_ICON = new Setting( "IMAGES_SUPPORT_AND_UTILITIES_ICON" );
		public static readonly Setting IMAGES_SUPPORT_SITE_ICON = new Setting( "IMAGES_SUPPORT_SITE_ICON" );
		public static readonly Setting IMAGES_TESTRESULT_NA = new Setting( "IMAGES_TESTRESULT_NA" );
		public static readonly Setting IMAGES_TESTROW_HELP = new Setting( "IMAGES_TESTROW_HELP" );
		public static readonly Setting IMAGES_TESTROW_HELP_FOCUSED = new Setting( "IMAGES_TESTROW_HELP_FOCUSED" );
		public static readonly Setting IMS_SUPPORTED_COUNTRIES = new Setting( "IMS_SUPPORTED_COUNTRIES" );
		public static readonly Setting IS_ZALVOLOR = new Setting( "IS_ZALVOLOR" );
		public static readonly Setting LAYOUT_ADD_FIRST_ROWSTYLE = new Setting( "LAYOUT_ADD_FIRST_ROWSTYLE" );
		public static readonly Setting LINKPANEL_ENABLED_BUTTONS = new Setting( "LINKPANEL_ENABLED_BUTTONS" );
		public static readonly Setting LOAD_SCRIPTLETS_ENABLED = new Setting( "LOAD_SCRIPTLETS_ENABLED" );
		public static readonly Setting MAIN_LAYOUT = new Setting( "MAIN_LAYOUT" );
		public static readonly Setting MAIN_PAGE_STYLE = new Setting( "MAIN_PAGE_STYLE" );
		public static readonly Setting MESSAGE_VIEWED_INTERVAL = new Setting( "MESSAGE_VIEWED_INTERVAL" );
		public static readonly Setting OPTICAL_EJECT_AFTER_SCRIPT_FINISHES = new Setting( "OPTICAL_EJECT_AFTER_SCRIPT_FINISHES" );
		public static readonly Setting PAGE_THEME = new Setting( "PAGE_THEME" );
		public static readonly Setting PRECACHE_PAGES = new Setting( "PRECACHE_PAGES" );
		public static readonly Setting PRECACHE_SCRIPTLETS = new Setting( "PRECACHE_SCRIPTLETS" );
		public static readonly Setting PROFILER_RESTRICT_CURRENT_LOCALE = new Setting( "PROFILER_RESTRICT_CURRENT_LOCALE" );
		public static readonly Setting REFRESH_BUTTON_VISIBLE = new Setting( "REFRESH_BUTTON_VISIBLE" );
		public static readonly Setting SAVE_LOGS_AFTER_RUN = new Setting( "SAVE_LOGS_AFTER_RUN" );
		public static readonly Setting SAVE_ROLLINGHISTORY_FILENAME = new Setting( "SAVE_ROLLINGHISTORY_FILENAME" );
		public static readonly Setting SCHEDULED_TASKS = new Setting( "SCHEDULED_TASKS" );
		public static readonly Setting SEND_FEEDBACK_URL = new Setting( "SEND_FEEDBACK_URL" );
		public static readonly Setting SETTINGS_ENABLED_PANES = new Setting( "SETTINGS_ENABLED_PANES" );
		public static readonly Setting SHOW_CONTACTSUPPORT = new Setting( "SHOW_CONTACTSUPPORT" );
		public static readonly Setting SHOW_ERF_FOR_REMOTE_ASSISTANCE = new Setting( "SHOW_ERF_FOR_REMOTE_ASSISTANCE" );
		public static readonly Setting SHOW_EVENTS_LINK_FOR_TEST_RESULTS = new Setting( "SHOW_EVENTS_LINK_FOR_TEST_RESULTS" );
		public static readonly Setting SHOW_HEADER_VERSION = new Setting( "SHOW_HEADER_VERSION" );
		public static readonly Setting SHOW_HELPANDSUPPORT_TIPS = new Setting( "SHOW_HELPANDSUPPORT_TIPS" );
		public static readonly Setting SHOW_HELP_CHECK_FOR_UPDATES = new Setting( "SHOW_HELP_CHECK_FOR_UPDATES" );
		public static readonly Setting SHOW_HELP_CONTACTUS = new Setting( "SHOW_HELP_CONTACTUS" );
		public static readonly Setting SHOW_HELP_PRIVACYNOTICE = new Setting( "SHOW_HELP_PRIVACYNOTICE" );
		public static readonly Setting SHOW_HELP_REMOTEASSISTANCE = new Setting( "SHOW_HELP_REMOTEASSISTANCE" );
		public static readonly Setting SHOW_HELP_VERSIONINFORMATION = new Setting( "SHOW_HELP_VERSIONINFORMATION" );
		public static readonly Setting SHOW_MULTIPASS_SELECTION = new Setting( "SHOW_MULTIPASS_SELECTION" );
		public static readonly Setting SHOW_PRODUCT_MODEL_NUMBER = new Setting( "SHOW_PRODUCT_MODEL_NUMBER" );
		public static readonly Setting SHOW_PRODUCT_SERIAL_NUMBER = new Setting( "SHOW_PRODUCT_SERIAL_NUMBER" );
		public static readonly Setting SHOW_SCRIPTRESULT_SENDFEEDBACK = new Setting( "SHOW_SCRIPTRESULT_SENDFEEDBACK" );
		public static readonly Setting SHOW_SYSINFO_DETAILED_TREE = new Setting( "SHOW_SYSINFO_DETAILED_TREE" );
		public static readonly Setting SHOW_SYSTEM_TEST_LINK = new Setting( "SHOW_SYSTEM_TEST_LINK" );
		public static readonly Setting SHOW_VERSION_IN_TITLE = new Setting( "SHOW_VERSION_IN_TITLE" );
		public static readonly Setting SHOW_WINDOWS_HELPANDSUPPORT = new Setting( "SHOW_WINDOWS_HELPANDSUPPORT" );
		public static readonly Setting STARTUP_PAGE = new Setting( "STARTUP_PAGE" );
		public static readonly Setting SUPPORT_URL = new Setting( "SUPPORT_URL" );
		public static readonly Setting SYSINFO_SHOW_FEEDBACK_ON_HEADER = new Setting( "SYSINFO_SHOW_FEEDBACK_ON_HEADER" );
		public static readonly Setting TABBEDLINKPANEL_BACK_COLOR = new Setting( "TABBEDLINKPANEL_BACK_COLOR" );
		public static readonly Setting THEME_COLOR_BACKGROUND = new Setting( "THEME_COLOR_BACKGROUND" );
		public static readonly Setting UPGRADE_WARRANTY_LINK = new Setting( "UPGRADE_WARRANTY_LINK" );
		public static readonly Setting URL_FORUMS = new Setting( "URL_FORUMS" );
		public static readonly Setting URL_POWERBY_LOGO = new Setting( "URL_POWERBY_LOGO" );
		public static readonly Setting URL_SUPPORT = new Setting( "URL_SUPPORT" );
		public static readonly Setting URL_SUPPORT_AND_DOWNLOADS = new Setting( "URL_SUPPORT_AND_DOWNLOADS" );
		public static readonly Setting URL_WEB_SUPPORT = new Setting( "URL_WEB_SUPPORT" );
		public static readonly Setting USE_APPLICATION_UPDATE = new Setting( "USE_APPLICATION_UPDATE" );
		public static readonly Setting USE_BLACK_GLOWING_BUTTON = new Setting( "USE_BLACK_GLOWING_BUTTON" );
		public static readonly Setting USE_SKINNED_WINDOW = new Setting( "USE_SKINNED_WINDOW" );
		public static readonly Setting WINDOW_SKINNABLE_STYLE_SPECIAL = new Setting( "WINDOW_SKINNABLE_STYLE_SPECIAL" );

		/// <summary>
		/// Being private, this setting can be reached only through ColorsHomePageTab, which exposes
		/// it read-only as a Color. Code outside this class can neither write it nor read it as a
		/// string.
		/// </summary>
		private static readonly Setting COLORS_HOMEPAGE_TAB = new Setting( "COLORS_HOMEPAGE_TAB" );

		/// <summary>
		/// The back colour of the System Tools home page tabs.
		/// </summary>
		public static Color ColorsHomePageTab
		{
			// Nothing is cached in AppSetting; each get asks the Setting for ColorValue again.
			// When the key is absent, the result is Color.Empty. Color.Empty is not equal to
			// Color.Black or Color.Transparent, so callers detect an absent key by testing
			// IsEmpty.
			get { return COLORS_HOMEPAGE_TAB.ColorValue; }
		}
	}
}
