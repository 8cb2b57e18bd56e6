namespace meldanix.interfaces
{
	/// <summary>
	/// A page that is kept when another page takes its place: the view hides it instead of
	/// disposing it, and shows it again when it comes back.
	/// </summary>
	public interface ICachedPage
	{
		void ShowPage();

		void HidePage();
	}
}
