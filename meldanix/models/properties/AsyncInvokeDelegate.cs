namespace meldanix.models.properties
{
	/// <summary>
	/// Work handed to the UI thread with its arguments (MainController.BeginInvoke,
	/// Control.Invoke).
	/// </summary>
	public delegate void AsyncInvokeDelegate( object[] arg );
}
