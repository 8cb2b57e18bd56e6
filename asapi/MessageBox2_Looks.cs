namespace asapi
{
    /// <summary>
    /// Enumerates the "looks" a message box can have.
    /// </summary>
    public enum MessageBox2_Looks
    {
        /// <summary>
        /// Look for information.
        /// </summary>
        MESSAGEBOX2_LOOK_INFO,
        /// <summary>
        /// Look for warnings.
        /// </summary>
        MESSAGEBOX2_LOOK_WARNING,
        /// <summary>
        /// Look for errors.
        /// </summary>
        MESSAGEBOX2_LOOK_ERROR,
        /// <summary>
        /// Look for questions, which can be confirmed with "yes" or "no".
        /// </summary>
        MESSAGEBOX2_LOOK_QUESTION,
        /// <summary>
        /// Plain look.
        /// </summary>
        MESSAGEBOX2_LOOK_PLAIN,
        /// <summary>
        /// Value for iterator going through the values.
        /// </summary>
        _MESSAGEBOX2_LOOK_LAST
    };
}
