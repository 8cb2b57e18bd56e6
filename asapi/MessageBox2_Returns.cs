/*
 * Enumerates the results a message box can return.
 */
namespace asapi
{
    public enum MessageBox2_Returns
    {
        /// <summary>
        /// The first member, so a default-initialized result equals this value.
        /// </summary>
        MESSAGEBOX2_RETURN_NOT_SET,
        MESSAGEBOX2_RETURN_OK,
        MESSAGEBOX2_RETURN_YES,
        MESSAGEBOX2_RETURN_NO,
        MESSAGEBOX2_RETURN_RETRY,
        MESSAGEBOX2_RETURN_CANCEL,
        MESSAGEBOX2_RETURN_CLOSE,
        MESSAGEBOX2_RETURN_NOT_AVAIL,
        _MESSAGEBOX2_RETURN_LAST
    };
}
