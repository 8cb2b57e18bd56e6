namespace meldanix.views.custom.utilities
{
	/// <summary>
	/// The main window's cursor (IViewController.SetCursor).
	/// </summary>
	public enum CursorTypes
	{
		DEFAULT,
		Default = DEFAULT,
		WAIT,
		Wait = WAIT
	}
}
