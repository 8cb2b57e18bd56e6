using meldanix.helpers.externalinterfaces;

namespace meldanix.models.scriptlet
{
    //Function to retrieve the html for a scriptlet given a current style.
    public delegate string GenerateHtmlDelegate(DisplayStyle style, string id);

    // Interface used to unregister an object from the core objects observer lists
    // See CONFIG.20091202.16.24.51.0103.doc for details
    internal interface Unregisterable
    {
        /// <summary>
        /// Removes this object from every observer list it joined; call it before dropping the
        /// object so no events reach it later.
        /// </summary>
        void unregister();
    }

    /// <summary>
    /// Whether to hold off while needed properties are not yet available.
    /// </summary>
    public enum WaitForUnavailableProperties
    {
        No,
        Yes
    }

    // Normal execution vs. spamming the console with localization strings when
    // the --localizeMock command-line flag is passed
    public enum DisplayMode
    {
        Normal,
        /// <summary>
        /// Prints localization strings to the console instead of normal display.
        /// </summary>
        LocalizationSpam
    }

    // Function to be used to asynchronously 
    //calculate whether this Scriptlet needs a refresh
    public delegate void OnRequireRedisplayDelegate(Scriptlet scriptlet);
}
