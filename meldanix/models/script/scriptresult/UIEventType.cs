namespace meldanix.models.script.scriptresult
{
	/// <summary>The kind of a test run's event, as the result pages sort them.</summary>
	public sealed class UIEventType
	{
		public static readonly UIEventType Error = new UIEventType();
		public static readonly UIEventType Warning = new UIEventType();
		public static readonly UIEventType Exception = new UIEventType();

		private UIEventType()
		{
		}
	}
}
