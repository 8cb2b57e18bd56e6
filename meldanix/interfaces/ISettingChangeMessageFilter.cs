using System;

namespace meldanix.interfaces
{
	/// <summary>
	/// The view's filter of the window messages that tell of a change of the display settings,
	/// colours or theme; pages that draw with the system colours listen to it.
	/// </summary>
	public interface ISettingChangeMessageFilter
	{
		event EventHandler DisplaySettingsChanged;
	}
}
