namespace meldanix.models.scriptlet.priority
{
    // Represents the various observable user interactions with scriptlets
    internal enum InteractionType
    {
        /// <summary>
        /// Order of these values matters if they are stored or compared as numbers.
        /// </summary>
        Viewed,
        Clicked,
        TargetUrlDelivered,
    }
}
