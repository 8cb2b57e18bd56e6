namespace PelviMex
{
	/// <summary>
	/// A name that is unique within its context, such as a page's name.
	/// </summary>
	public interface IContextUniqueIdentification
	{
		string Name { get; }
	}
}
