namespace meldanix.models.test
{
	/// <summary>A row that shows a test's name.</summary>
	public interface ITestNameHolder
	{
		string TestName { get; set; }
	}
}
