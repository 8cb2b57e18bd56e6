namespace meldanix.views.helpers
{
	/// <summary>
	/// The views' name for PelviMex.GAPI.Forms.GAPIProviderHelper: describes a WinForms control
	/// for GAPI (CreateUIElementInfo) and holds the main window (MainForm).
	/// </summary>
	public class GAPIProviderHelper : PelviMex.GAPI.Forms.GAPIProviderHelper
	{
	}
}
