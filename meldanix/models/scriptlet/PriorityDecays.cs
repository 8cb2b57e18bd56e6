namespace meldanix.models.scriptlet
{
    /// <summary>
    /// Marks a downloaded category whose scriptlets' priority decays as they are viewed.
    /// </summary>
    public enum PriorityDecays
    {
        YES
    }
}
