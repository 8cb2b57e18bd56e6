namespace meldanix.models.messages
{
	/// <summary>
	/// Work to do for one category of messages, named by its id.
	/// </summary>
	public delegate void ExecuteCategoryOperationDelegate( string categoryId );
}
