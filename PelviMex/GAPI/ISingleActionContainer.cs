using PelviMex.Actions;

namespace PelviMex.GAPI
{
	/// <summary>
	/// An element (or the tag of one) that carries the action that activates it.
	/// </summary>
	public interface ISingleActionContainer
	{
		IAction Action { get; }
	}

	/// <summary>
	/// An element whose info GAPI builds from the action it carries.
	/// </summary>
	public interface IElementInfo : ISingleActionContainer
	{
	}

	/// <summary>
	/// An element (or the tag of one) that names the string key of its text, which GAPI sends as
	/// one of its descriptions.
	/// </summary>
	public interface ISingleMELDANIXStringKeyContainer
	{
		string MELDANIXStringKey { get; }
	}
}
