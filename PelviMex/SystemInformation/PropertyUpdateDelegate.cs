namespace PelviMex.SystemInformation
{
	/// <summary>
	/// Called when a property that was read has a new value.
	/// </summary>
	public delegate void PropertyUpdateDelegate();
}
