namespace PelviMex
{
	/// <summary>
	/// Marks objects whose type alone identifies them; MissingInterfaceHandler derives their ids
	/// from the type's full name.
	/// </summary>
	public interface ITypeIsIdentity
	{
	}
}
