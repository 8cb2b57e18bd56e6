/*
 * Contract for a runnable command with a header label and a check for whether it can run.
 */
namespace PelviMex.Actions {
    public interface IAction {
		void Execute();
		string HeaderString { get; } 
		bool CanExecute();
	}
}
