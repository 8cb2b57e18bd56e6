/*
 * A tip that carries an action's name and the text for that action.
 */
namespace PelviMex.SystemInformation.OperatingSystem {
	public interface ITip {
		string ActionName { get; }
		string ActionText { get; }
	}
}
