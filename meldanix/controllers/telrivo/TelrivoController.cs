using System.Collections.Generic;
using meldanix.helpers.externalinterfaces.telrivo;

namespace meldanix.controllers.telrivo
{
	/// <summary>
	/// Told of the content manifests downloaded through telrivoclient: critical messages, offers
	/// and pop-ups, each an event that the pages register with; and of the status changes of each
	/// payload, for whoever registered under its id.
	/// </summary>
	public class TelrivoController : EventHandlerInterface
	{
		private readonly Dictionary<string, PayloadStatusUpdateDelegate> payloadUpdates_ = new Dictionary<string, PayloadStatusUpdateDelegate>();

		public void RegisterPayloadDownloadStatusUpdate( string payloadID, PayloadStatusUpdateDelegate onUpdate )
		{
			lock ( payloadUpdates_ )
			{
				payloadUpdates_[payloadID] = onUpdate;
			}
		}

		public void UnregisterPayloadDownloadStatusUpdate( string payloadId )
		{
			lock ( payloadUpdates_ )
			{
				payloadUpdates_.Remove( payloadId );
			}
		}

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
