using System;

namespace meldanix.views.pages.advancedtools
{
	/// <summary>
	/// Whether a settings pane now holds changes to save.
	/// </summary>
	public class SavableUpdateEventArgs : EventArgs
	{
		public SavableUpdateEventArgs( bool savable )
		{
			Savable = savable;
		}

		public bool Savable { get; private set; }
	}
}
