using meldanix.helpers.externalinterfaces;

namespace meldanix.controllers
{
	/// <summary>
	/// The add-on downloads, which Program stops when the start ends. No download of add-ons is
	/// started in this program, so Stop has none to end.
	/// </summary>
	public class AddonDownloadManager
	{
		private static readonly MeldanixLog LOG = MeldanixLog.GetLogger( typeof(AddonDownloadManager) );

		public void Stop()
		{
			LOG.Debug( "Add-on downloads stopped" );
		}
	}
}
