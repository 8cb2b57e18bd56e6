namespace PelviMex
{
	/// <summary>
	/// An identity that is unique within the process, such as an add-on's type name.
	/// </summary>
	public interface IProcessUniqueIdentification
	{
		string Id { get; }
	}
}
