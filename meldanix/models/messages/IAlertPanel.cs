using System;
using meldanix.helpers.externalinterfaces;

namespace meldanix.models.messages
{
	/// <summary>
	/// A panel that shows one alert message over the home page until the user closes it.
	/// </summary>
	public interface IAlertPanel
	{
		MessageAlertType AlertType { get; }
		string MessageName { get; }
		object GetControl();
		event EventHandler Close;
	}
}
