namespace meldanix.helpers.externalinterfaces
{
    /// <summary>
    /// Values are explicit so stored or passed numbers keep their meaning.
    /// </summary>
    public enum MessageAlertType
    {
        None  = 0,
        Alert = 1,
        Critical = 2,

        // The names the pages use: no alert, a low (blue) and a high (red) priority alert.
        REGULAR = None,
        LOW_PRIORITY = Alert,
        ALERT_BLUE = Alert,
        HIGH_PRIORITY = Critical,
        ALERT_RED = Critical,
    }
}
