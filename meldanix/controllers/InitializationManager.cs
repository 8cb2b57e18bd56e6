namespace meldanix.controllers
{
	/// <summary>
	/// The stages of the start: the view tells it when the first page is on screen.
	/// </summary>
	public class InitializationManager
	{
		public void GUIDisplayed()
		{
			MainController.Instance.StopWatchLogger.AddTimeMark( "First page displayed" );
		}
	}
}
