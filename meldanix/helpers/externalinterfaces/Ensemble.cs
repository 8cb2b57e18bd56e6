/*
 * Declares a parameterless callback and a one-object callback, plus the read-only shape of a
 * message that can be summarized. A message exposes priority and marketing weights, names, images,
 * a click action, a received time and an event raised when a new message is viewed.
 */
using System;
using PelviMex.Actions;
using PelviMex.AddOn;
using asapi;
using PelviMex;
using PelviMex.DataStore;

using System.Security.Cryptography;

namespace meldanix.helpers.externalinterfaces
{
	public delegate void ExecuteOperationDelegate();
	public delegate void ExecuteOperationWithArg( object arg );

	public interface ISummarizableMessage
	{
		double					Priority { get;  }
		double					Marketing {get; }
		string					Name { get; }
		string					Group { get; }
		string					Title { get; }
		bool					IsNew { get; }
		MessageAlertType		AlertType { get; }
		string					SummaryBackgroundImage { get;  }
		string					SummaryOverlayImage { get;  }
		IAction					ClickAction { get;  }
		System.DateTime			ReceivedDate { get; }
		event EventHandler		NewMessageViewed;
	}
}
