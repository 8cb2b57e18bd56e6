using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace PelviMex.SystemInformation
{
	/// <summary>
	/// The entries of the user's and the common Start Menu folders.
	/// </summary>
	public class StartMenu
	{
		/// <summary>
		/// True when the name of an entry (a file anywhere under either folder, without its
		/// extension) matches the pattern.
		/// </summary>
		public bool HasAnyMatchForRegex(string pattern)
		{
			var regex = new Regex(pattern, RegexOptions.IgnoreCase);
			return new[] { Environment.SpecialFolder.StartMenu, Environment.SpecialFolder.CommonStartMenu }
				.Select(Environment.GetFolderPath)
				.Where(folder => folder.Length > 0 && Directory.Exists(folder))
				.SelectMany(folder => Directory.GetFiles(folder, "*", SearchOption.AllDirectories))
				.Any(file => regex.IsMatch(Path.GetFileNameWithoutExtension(file)));
		}
	}
}
