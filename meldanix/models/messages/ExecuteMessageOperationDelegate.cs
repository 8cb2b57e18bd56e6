namespace meldanix.models.messages
{
	/// <summary>
	/// Work to do with one message (show it, for one).
	/// </summary>
	public delegate void ExecuteMessageOperationDelegate( PanelMessage message );
}
