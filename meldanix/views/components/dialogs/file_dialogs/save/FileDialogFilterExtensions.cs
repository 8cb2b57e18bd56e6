namespace meldanix.views.components.dialogs.file_dialogs.save
{
	/// <summary>
	/// The file-type filters of the program's save dialogs.
	/// </summary>
	public static class FileDialogFilterExtensions
	{
		/// <summary>
		/// HTML files first (the save dialogs' default), then text files.
		/// </summary>
		public static string GetTextAndHtmlExtensionsFilter()
		{
			return "HTML (*.html;*.htm)|*.html;*.htm|Text (*.txt)|*.txt";
		}
	}
}
