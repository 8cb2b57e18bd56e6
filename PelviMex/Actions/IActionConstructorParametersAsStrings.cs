namespace PelviMex.Actions
{
	/// <summary>
	/// An action that gives the arguments it was built with as text, so that its GAPI text form
	/// can name them.
	/// </summary>
	public interface IActionConstructorParametersAsStrings
	{
		string Partial { get; }
		string Full { get; }
	}
}
