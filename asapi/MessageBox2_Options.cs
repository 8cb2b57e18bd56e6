namespace asapi
{
    /// <summary>
    /// Enables user to set available buttons in message box.
    /// </summary>
    public enum MessageBox2_Options
    {
        /// <summary>
        /// Show only OK button.
        /// </summary>
        MESSAGEBOX2_OPTION_OK,
        /// <summary>
        /// Show OK and Cancel buttons.
        /// </summary>
        MESSAGEBOX2_OPTION_OK_CANCEL,
        /// <summary>
        /// Show Retry and Cancel buttons.
        /// </summary>
        MESSAGEBOX2_OPTION_RETRY_CANCEL,
        /// <summary>
        /// Show Yes and No buttons.
        /// </summary>
        MESSAGEBOX2_OPTION_YES_NO,
        /// <summary>
        /// Show Yes, No and Cancel buttons.
        /// </summary>
        MESSAGEBOX2_OPTION_YES_NO_CANCEL,
        /// <summary>
        /// Show Yes, No, Retry and Cancel buttons.
        /// </summary>
        MESSAGEBOX2_OPTION_YES_NO_RETRY_CANCEL,
        /// <summary>
        /// Value for iterator going through the values.
        /// </summary>
        _MESSAGEBOX2_OPTION_LAST
    };
}
