using System.Windows.Forms;

namespace meldanix.controllers.logocompliance
{
	/// <summary>
	/// Tells the messages by which Windows ends the session, as the logo tests do when they shut
	/// the program down.
	/// </summary>
	public static class LogoComplianceManager
	{
		private const int WM_QUERYENDSESSION = 0x0011;
		private const int WM_ENDSESSION = 0x0016;

		public static bool IsShutdown( Message m )
		{
			return m.Msg == WM_QUERYENDSESSION || m.Msg == WM_ENDSESSION;
		}
	}
}
