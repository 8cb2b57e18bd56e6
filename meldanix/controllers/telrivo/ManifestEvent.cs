using System.Collections.Generic;

namespace meldanix.controllers.telrivo
{
	public delegate void NewManifestAvailableDelegate( string fileLocation );

	/// <summary>
	/// One kind of downloaded manifest: each registered callback is given the file of every new
	/// manifest of the kind.
	/// </summary>
	public class ManifestEvent
	{
		private readonly List<NewManifestAvailableDelegate> callbacks_ = new List<NewManifestAvailableDelegate>();

		public void RegisterNewManifestAvailable( NewManifestAvailableDelegate callback )
		{
			lock ( callbacks_ )
			{
				callbacks_.Add( callback );
			}
		}

		public void NewManifestAvailable( string fileLocation )
		{
			List<NewManifestAvailableDelegate> callbacks;
			lock ( callbacks_ )
			{
				callbacks = new List<NewManifestAvailableDelegate>( callbacks_ );
			}
			foreach ( NewManifestAvailableDelegate callback in callbacks )
			{
				callback( fileLocation );
			}
		}
	}
}
