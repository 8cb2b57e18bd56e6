namespace PelviMex.CommonInterface.WebLinks
{
	/// <summary>
	/// Passed to a reader to choose its constructor for a partial XML description; it carries
	/// nothing.
	/// </summary>
	public class IsPartialXml
	{
	}
}
