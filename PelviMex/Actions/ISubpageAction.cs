namespace PelviMex.Actions
{
	/// <summary>
	/// An action that changes part of a page; GAPI sends the text of Update as its subpage change.
	/// </summary>
	public interface ISubpageAction : IAction
	{
		object Update { get; }
	}
}
