namespace meldanix.systemmonitor
{
    /// <summary>
    /// IUpdatable interface ensures that the class
    /// will have means to relay info regarding a graphical element value.
    /// </summary>
    interface IUpdatable
    {
        /// <summary>
        /// This is the value the graphical element shows, and callers set it to push updates.
        /// </summary>
        double Value { get; set; }
    }
}
