namespace meldanix.views.windows.messagebox
{
	/// <summary>
	/// What a MessageBoxForm offers beside its buttons: None is nothing.
	/// </summary>
	public enum MELDANIXMessageBoxOption
	{
		None
	}
}
