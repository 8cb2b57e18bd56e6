namespace asapi
{
    /// <summary>
    /// Lists available message box types.
    /// </summary>
    public enum MessageBox2_Types
    {
        /// <summary>
        /// Message box will show message with buttons, require confirmation.
        /// </summary>
        MESSAGEBOX2_TYPE_CONFIRM,
        /// <summary>
        /// Message box will show message with one editbox, require confirmation.
        /// </summary>
        MESSAGEBOX2_TYPE_INPUT,
        /// <summary>
        /// Value for iterator going through the values.
        /// </summary>
        _MESSAGEBOX2_TYPE_LAST
    };
}
