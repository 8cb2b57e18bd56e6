namespace PelviMex {
    /// <summary>
    /// A runnable command that offers a header text and reports whether it may run.
    /// </summary>
    public interface IAction {
		void Execute();
		bool CacheAction();
		string HeaderString { get; } 
		bool CanExecute();
	}
}
