namespace meldanix.controllers.telrivo
{
	/// <summary>
	/// Told of the content manifests downloaded through telrivoclient: critical messages, offers
	/// and pop-ups, each an event that the pages register with.
	/// </summary>
	public class TelrivoController
	{
		private readonly ManifestEvent criticalUpdateEvent_ = new ManifestEvent();
		private readonly ManifestEvent offerEvent_ = new ManifestEvent();
		private readonly ManifestEvent popupEvent_ = new ManifestEvent();

		public ManifestEvent CriticalUpdateEvent
		{
			get { return criticalUpdateEvent_; }
		}

		public ManifestEvent OfferEvent
		{
			get { return offerEvent_; }
		}

		public ManifestEvent PopupEvent
		{
			get { return popupEvent_; }
		}
	}
}
