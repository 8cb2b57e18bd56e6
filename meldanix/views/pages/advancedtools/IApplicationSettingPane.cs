using System;

namespace meldanix.views.pages.advancedtools
{
	/// <summary>
	/// A pane of the settings page: whether it holds changes to save (Savable, reported through
	/// SavableUpdated), saving them, and setting it back to the stored values.
	/// </summary>
	public interface IApplicationSettingPane
	{
		bool Savable { get; }
		event EventHandler<SavableUpdateEventArgs> SavableUpdated;
		void Save();
		void Reset();
	}
}
