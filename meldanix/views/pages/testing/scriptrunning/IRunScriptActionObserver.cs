namespace meldanix.views.pages.testing.scriptrunning
{
	/// <summary>A running page, told by the run script action when its script has finished.</summary>
	public interface IRunScriptActionObserver
	{
		void OnScriptFinishedRunning();
	}
}
