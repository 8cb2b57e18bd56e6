using formsview.views.windows.about;

namespace meldanix.views.windows.about
{
	/// <summary>
	/// The about box of the touch style, shown beside the window rather than over it: the
	/// program's about dialog.
	/// </summary>
	internal class LttLiteAboutDialog : AboutDialog
	{
	}
}
