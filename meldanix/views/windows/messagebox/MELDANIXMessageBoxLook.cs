namespace meldanix.views.windows.messagebox
{
	/// <summary>
	/// The icon of a MessageBoxForm.
	/// </summary>
	public enum MELDANIXMessageBoxLook
	{
		Warning
	}
}
