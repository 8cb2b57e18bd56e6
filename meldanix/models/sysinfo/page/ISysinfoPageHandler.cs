namespace meldanix.models.sysinfo.page
{
	/// <summary>
	/// Receives a system-information page from SysinfoPageIterator: each section (a device type)
	/// with its devices, each device with its properties, every part closed by its End call, and
	/// IterationCompleted once the page is through.
	/// </summary>
	public interface ISysinfoPageHandler
	{
		void HandleSection( string title, string imageName, string trackName );
		void HandleSection( string title, string imageName );
		void EndSection();
		void HandleDevice( string title );
		void EndDevice();
		void HandleProperty( string key, string value );
		void EndProperty();
		void IterationCompleted();
	}
}
