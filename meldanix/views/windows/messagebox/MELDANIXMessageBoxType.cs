namespace meldanix.views.windows.messagebox
{
	/// <summary>
	/// The buttons of a MessageBoxForm: Ok is one OK button.
	/// </summary>
	public enum MELDANIXMessageBoxType
	{
		Ok
	}
}
