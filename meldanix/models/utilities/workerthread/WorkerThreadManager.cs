namespace meldanix.models.utilities.workerthread
{
	/// <summary>
	/// The manager of the program's background worker threads. The pages only name it (the
	/// benchmarks action imports it); the engine runs its own threads, so it holds nothing yet.
	/// </summary>
	public static class WorkerThreadManager
	{
	}
}
