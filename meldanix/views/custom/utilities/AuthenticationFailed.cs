using System;

namespace meldanix.views.custom.utilities
{
	/// <summary>
	/// The engine's licence check refused (asapicsharp.checkAuthentication). Program ends the start
	/// with the licence message when Start lets it through.
	/// </summary>
	[Serializable]
	public class AuthenticationFailed : Exception
	{
		public AuthenticationFailed( string message ) : base( message )
		{
		}
	}
}
