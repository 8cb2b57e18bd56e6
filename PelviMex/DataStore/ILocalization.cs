namespace PelviMex.DataStore
{
	/// <summary>
	/// The program's text: the main bundle by key, and the alternate bundles (such as "scriptlets")
	/// by bundle name and key.
	/// </summary>
	public interface ILocalization
	{
		string Language { get; set; }
		string GetString(string key);
		string GetAlternateString(string bundle, string key);
	}
}
