namespace PelviMex.View
{
	/// <summary>
	/// An element that tells accessibility clients its content as text.
	/// </summary>
	public interface IAccessible
	{
		string OverriddenContent { get; set; }
	}
}
