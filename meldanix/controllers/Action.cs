namespace meldanix.controllers
{
	/// <summary>
	/// Work handed to a control's thread with no arguments (Control.Invoke, BeginInvoke).
	/// </summary>
	public delegate void Action();

	/// <summary>
	/// Work handed to a control's thread with two arguments.
	/// </summary>
	public delegate void Action<T, T2>( T arg, T2 arg2 );
}
