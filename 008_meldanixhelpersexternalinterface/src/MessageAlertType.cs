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
    }
}
